using System;
using System.Collections.Generic;
using System.Linq;
using Jalmevio.SWEdit.Utils;

namespace SWATFilesEditor.Files
{
    public class CHMFile : SwatFile
    {
        public CHMFile(string fileName) : base(fileName) { }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary p = base.CreateParameters();

            // Each row holds ten f12.2 values. The position argument starts at 28 and advances by
            // 12, the field width of f12.2, so field n sits at 28 + 12 × (n − 1); for example,
            // SOL_NO3(10) sits at 28 + 108 = 136.
            p.AddNewParameter("SOL_NO3(1)", 4, 28, "f12.2");
            p.AddNewParameter("SOL_NO3(2)", 4, 40, "f12.2");
            p.AddNewParameter("SOL_NO3(3)", 4, 52, "f12.2");
            p.AddNewParameter("SOL_NO3(4)", 4, 64, "f12.2");
            p.AddNewParameter("SOL_NO3(5)", 4, 76, "f12.2");
            p.AddNewParameter("SOL_NO3(6)", 4, 88, "f12.2");
            p.AddNewParameter("SOL_NO3(7)", 4, 100, "f12.2");
            p.AddNewParameter("SOL_NO3(8)", 4, 112, "f12.2");
            p.AddNewParameter("SOL_NO3(9)", 4, 124, "f12.2");
            p.AddNewParameter("SOL_NO3(10)", 4, 136, "f12.2");


            // Rows 5 to 8 reuse the same ten positions; only the line number and the name prefix
            // change.
            p.AddNewParameter("SOL_ORGN(1)", 5, 28, "f12.2");
            p.AddNewParameter("SOL_ORGN(2)", 5, 40, "f12.2");
            p.AddNewParameter("SOL_ORGN(3)", 5, 52, "f12.2");
            p.AddNewParameter("SOL_ORGN(4)", 5, 64, "f12.2");
            p.AddNewParameter("SOL_ORGN(5)", 5, 76, "f12.2");
            p.AddNewParameter("SOL_ORGN(6)", 5, 88, "f12.2");
            p.AddNewParameter("SOL_ORGN(7)", 5, 100, "f12.2");
            p.AddNewParameter("SOL_ORGN(8)", 5, 112, "f12.2");
            p.AddNewParameter("SOL_ORGN(9)", 5, 124, "f12.2");
            p.AddNewParameter("SOL_ORGN(10)", 5, 136, "f12.2");

            p.AddNewParameter("SOL_SOLP(1)", 6, 28, "f12.2");
            p.AddNewParameter("SOL_SOLP(2)", 6, 40, "f12.2");
            p.AddNewParameter("SOL_SOLP(3)", 6, 52, "f12.2");
            p.AddNewParameter("SOL_SOLP(4)", 6, 64, "f12.2");
            p.AddNewParameter("SOL_SOLP(5)", 6, 76, "f12.2");
            p.AddNewParameter("SOL_SOLP(6)", 6, 88, "f12.2");
            p.AddNewParameter("SOL_SOLP(7)", 6, 100, "f12.2");
            p.AddNewParameter("SOL_SOLP(8)", 6, 112, "f12.2");
            p.AddNewParameter("SOL_SOLP(9)", 6, 124, "f12.2");
            p.AddNewParameter("SOL_SOLP(10)", 6, 136, "f12.2");

            p.AddNewParameter("SOL_ORGP(1)", 7, 28, "f12.2");
            p.AddNewParameter("SOL_ORGP(2)", 7, 40, "f12.2");
            p.AddNewParameter("SOL_ORGP(3)", 7, 52, "f12.2");
            p.AddNewParameter("SOL_ORGP(4)", 7, 64, "f12.2");
            p.AddNewParameter("SOL_ORGP(5)", 7, 76, "f12.2");
            p.AddNewParameter("SOL_ORGP(6)", 7, 88, "f12.2");
            p.AddNewParameter("SOL_ORGP(7)", 7, 100, "f12.2");
            p.AddNewParameter("SOL_ORGP(8)", 7, 112, "f12.2");
            p.AddNewParameter("SOL_ORGP(9)", 7, 124, "f12.2");
            p.AddNewParameter("SOL_ORGP(10)", 7, 136, "f12.2");

            p.AddNewParameter("PPERCO_SUB(1)", 8, 28, "f12.2");
            p.AddNewParameter("PPERCO_SUB(2)", 8, 40, "f12.2");
            p.AddNewParameter("PPERCO_SUB(3)", 8, 52, "f12.2");
            p.AddNewParameter("PPERCO_SUB(4)", 8, 64, "f12.2");
            p.AddNewParameter("PPERCO_SUB(5)", 8, 76, "f12.2");
            p.AddNewParameter("PPERCO_SUB(6)", 8, 88, "f12.2");
            p.AddNewParameter("PPERCO_SUB(7)", 8, 100, "f12.2");
            p.AddNewParameter("PPERCO_SUB(8)", 8, 112, "f12.2");
            p.AddNewParameter("PPERCO_SUB(9)", 8, 124, "f12.2");
            p.AddNewParameter("PPERCO_SUB(10)", 8, 136, "f12.2");

            return p;
        }


        public static List<Parameter> CreateMockPestParameters()
        {
            List<Parameter> l = new List<Parameter>();
            l.AddRange((new PEST(0, null)).Parameters.Values);
            return l;
        }
        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            if (parameterInfo.HasCategory)
            {
                int[] pestNumbers = ParameterInfo.ParseRange(parameterInfo.Category);
                List<Parameter> res = new List<Parameter>();
                foreach (var pestNumber in pestNumbers)
                {
                    // The pesticide's line lies eleven lines below its number.
                    if (pestNumber < 1 || pestNumber + 11 > this.Lines.Length)
                    {
                        // Each number is checked before use, and the first out-of-range number
                        // aborts the whole request, so no partial array is returned. With a
                        // 20-line file the largest accepted number is 9, since 9 + 11 = 20.
                        throw new Exception("The Specified pesticide number is out of range");
                    }
                    // A new PEST dictionary is built for each number, and only the entry named by
                    // parameterInfo.Name is kept, so the name must be PSTNUM, PLTPST, SOLPST or
                    // PSTENR.
                    var p = new PEST(pestNumber, this);
                    res.Add(p.Parameters[parameterInfo.Name]);
                }
                return res.ToArray();
            }
            // Without a category the base lookup applies, which covers the fixed rows registered
            // in CreateParameters.
            return base.GetParameters(parameterInfo);
        }
        /// <summary>
        /// Holds the four values of one pesticide row at positions 1 to 4; the row is fixed when
        /// the object is built.
        /// </summary>
        public class PEST
        {
            public ParameterDictionary Parameters;
            public PEST(int pestNumber, IParameterDataSource dataSource)
            {
                int lineNumber = pestNumber + 11;
                Parameters = new ParameterDictionary(dataSource);
                Parameters.AddNewParameter("PSTNUM", lineNumber, 1, "i", true);
                Parameters.AddNewParameter("PLTPST", lineNumber, 2, "f", true);
                Parameters.AddNewParameter("SOLPST", lineNumber, 3, "f", true);
                Parameters.AddNewParameter("PSTENR", lineNumber, 4, "f", true);
            }
        }
    }
}
