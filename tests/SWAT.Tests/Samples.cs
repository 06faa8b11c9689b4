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

        public static string Write(string folder, string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>A value line such as "       0.500    | ESCO : test".</summary>
        public static string Labelled(string value, string name)
        {
            return value.PadLeft(16) + "    | " + name + " : test";
        }
    }
}
