using System.Globalization;
using SWATFilesEditor;

namespace SWAT.Tests
{
    /// <summary>
    /// Writes the model's input files into a fresh folder for the library tests.
    /// </summary>
    static class Samples
    {
        public const string Title = " .hru file Subbasin:1 HRU:1 Luse:AGRL Soil: 510011 Slope: 0-2";

        public static string Folder()
        {
            return Directory.CreateTempSubdirectory().FullName;
        }

        /// <summary>Runs <paramref name="run"/> under a culture whose decimal separator is a comma.</summary>
        public static void InCommaCulture(Action run)
        {
            CultureInfo old = CultureInfo.CurrentCulture;
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            try
            {
                run();
            }
            finally
            {
                CultureInfo.CurrentCulture = old;
            }
        }

        public static string Write(string folder, string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>A value line such as "           0.500    | ESCO : test".</summary>
        public static string Labelled(string value, string name)
        {
            return value.PadLeft(16) + "    | " + name + " : test";
        }

        /// <summary>
        /// The title, then one line for each given line number up to the last; lines not given
        /// are blank.
        /// </summary>
        public static string[] Lines(params (int Line, string Text)[] lines)
        {
            string[] result = Enumerable.Repeat("", lines.Max(l => l.Line)).ToArray();
            result[0] = Title;
            foreach (var line in lines)
                result[line.Line - 1] = line.Text;
            return result;
        }

        /// <summary>
        /// A file of the given name whose labelled lines follow the layout the library lists for
        /// its type: a line holding one first-token parameter gets "0" and that parameter's label.
        /// </summary>
        public static void WriteLabelled(string folder, string name)
        {
            string path = Write(folder, name, Title);
            var labelled = SwatFile.CreateFile(path).CreateMockParameters()
                .Where(p => p.LineNumber > 1)
                .GroupBy(p => p.LineNumber)
                .Where(g => g.Count() == 1 && g.First().Position < 0)
                .Select(g => (g.Key, Labelled("0", g.First().Name)))
                .ToArray();
            Write(folder, name, labelled.Length == 0 ? new[] { Title } : Lines(labelled));
        }
    }
}
