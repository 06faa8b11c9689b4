using System;
using System.Collections.Generic;
using System.Linq;

namespace SWATFilesEditor.Files
{
    public class CHMFile : SwatFile
    {
        /// <summary>
        /// Reading happens in the SwatFile constructor, so Lines is filled before any parameter is
        /// requested.
        /// </summary>
        public CHMFile(string fileName) : base(fileName) { }

        /// <summary>
        /// Only the fixed-position values are registered here. The PEST entries are not in this
        /// dictionary and are reached only through GetParameters with a category.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            // Starting from the base dictionary binds every entry below to this file's lines.
            var parameters = base.CreateParameters();

            parameters.AddNewParameter("SOL_NO3(1)", 4, 28, "f12.2");
            parameters.AddNewParameter("SOL_NO3(2)", 4, 40, "f12.2");
            parameters.AddNewParameter("SOL_NO3(3)", 4, 52, "f12.2");
            parameters.AddNewParameter("SOL_NO3(4)", 4, 64, "f12.2");
            parameters.AddNewParameter("SOL_NO3(5)", 4, 76, "f12.2");
            parameters.AddNewParameter("SOL_NO3(6)", 4, 88, "f12.2");
            parameters.AddNewParameter("SOL_NO3(7)", 4, 100, "f12.2");
            parameters.AddNewParameter("SOL_NO3(8)", 4, 112, "f12.2");
            parameters.AddNewParameter("SOL_NO3(9)", 4, 124, "f12.2");
            parameters.AddNewParameter("SOL_NO3(10)", 4, 136, "f12.2");

            parameters.AddNewParameter("SOL_ORGN(1)", 5, 28, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(2)", 5, 40, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(3)", 5, 52, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(4)", 5, 64, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(5)", 5, 76, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(6)", 5, 88, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(7)", 5, 100, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(8)", 5, 112, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(9)", 5, 124, "f12.2");
            parameters.AddNewParameter("SOL_ORGN(10)", 5, 136, "f12.2");

            parameters.AddNewParameter("SOL_SOLP(1)", 6, 28, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(2)", 6, 40, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(3)", 6, 52, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(4)", 6, 64, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(5)", 6, 76, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(6)", 6, 88, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(7)", 6, 100, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(8)", 6, 112, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(9)", 6, 124, "f12.2");
            parameters.AddNewParameter("SOL_SOLP(10)", 6, 136, "f12.2");

            parameters.AddNewParameter("SOL_ORGP(1)", 7, 28, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(2)", 7, 40, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(3)", 7, 52, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(4)", 7, 64, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(5)", 7, 76, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(6)", 7, 88, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(7)", 7, 100, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(8)", 7, 112, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(9)", 7, 124, "f12.2");
            parameters.AddNewParameter("SOL_ORGP(10)", 7, 136, "f12.2");

            parameters.AddNewParameter("PPERCO_SUB(1)", 8, 28, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(2)", 8, 40, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(3)", 8, 52, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(4)", 8, 64, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(5)", 8, 76, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(6)", 8, 88, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(7)", 8, 100, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(8)", 8, 112, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(9)", 8, 124, "f12.2");
            parameters.AddNewParameter("PPERCO_SUB(10)", 8, 136, "f12.2");

            return parameters;
        }

        public static List<Parameter> CreateMockPestParameters()
        {
            var retVal = new List<Parameter>();
            retVal.AddRange(new CHMFile.PEST(0, null).Parameters.Values);
            return retVal;
        }

        /// <summary>
        /// The category lists pesticide numbers, and each number is read from its own line, eleven
        /// lines below its number. A number below one or past the file's last line throws.
        /// </summary>
        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            // Parse category to know the element number of each parameter
            if (!parameterInfo.HasCategory) { return base.GetParameters(parameterInfo); }
            // Each number parsed from the category yields one parameter, in the order ParseRange
            // returns them.
            var category = parameterInfo.Category;
            var pesticideIndices = ParameterInfo.ParseRange(category);
            var retVal = new List<Parameter>();
            foreach (var index in pesticideIndices)
            {
                if (index < 1 || index + 11 > this.Lines.Length) { throw new Exception("The Specified pesticide number is out of range"); }
                // A fresh PEST layout is built per number, and only the entry named in the
                // request, such as PLTPST, is kept.
                retVal.Add(new PEST(index, this).Parameters[parameterInfo.Name]);
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// One pesticide's entry: four values that share a single line.
        /// </summary>
        public class PEST
        {
            public ParameterDictionary Parameters;
            public PEST(int pestNumber, IParameterDataSource dataSource)
            {
                var lineNumber = pestNumber + 11;

                // All four parameters read from the given source. With a null source, as in
                // CreateMockPestParameters, they act only as definitions.
                Parameters = new ParameterDictionary(dataSource);
                // Positions 1 to 4 on the line hold an integer first, then three values in the f
                // format.
                Parameters.AddNewParameter("PSTNUM", lineNumber, 1, "i", true);
                Parameters.AddNewParameter("PLTPST", lineNumber, 2, "f", true);
                Parameters.AddNewParameter("SOLPST", lineNumber, 3, "f", true);
                Parameters.AddNewParameter("PSTENR", lineNumber, 4, "f", true);
            }
        }
    }

}
