/*
 * Maps a fertilizer database with one record per line onto named parameters. GetParameters parses
 * the category into fertilizer numbers, builds a FERT for each, and returns the one named
 * parameter from each. Fields sit at fixed character columns, and each start matches the previous
 * field's start plus its width.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SWATFilesEditor.Files
{
    public class FERT_DAT : SwatFile
    {
        public FERT_DAT(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();
            return parameters;
        }

        public override List<Parameter> CreateMockParameters()
        {
            // The record is built in mock mode, so no bounds check runs; only names and positions
            // matter for the listing.
            return new List<Parameter>(new FERT(1, this, true).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] fertNumbers;
            try
            {
                // An empty parse result is thrown as FormatException so that it reaches the same
                // prompt as unparsable text.
                fertNumbers = ParameterInfo.ParseRange(parameterInfo.Category);
                if (fertNumbers.Length == 0)
                    throw new FormatException();
            }
            catch (FormatException)
            {
                throw new Exception("Please input the Fertilizer number");
            }
            List<Parameter> parameters = new List<Parameter>();
            foreach (int fertNumber in fertNumbers)
            {
                // Wraps the single parameter in a one-element array; the result is the same as
                // adding it directly.
                parameters.AddRange(new Parameter[] { new FERT(fertNumber, this, false).Parameters[parameterInfo.Name] });
            }
            return parameters.ToArray();
        }

        public class FERT
        {
            public ParameterDictionary Parameters;

            public FERT(int fertNumber, IParameterDataSource dataSource, bool isMock)
            {
                if (!isMock)
                {
                    // Fertilizer n lives on line n, so valid numbers run from 1 to the line count.
                    if (fertNumber > dataSource.Lines.Length || fertNumber < 1)
                        throw new Exception(
                          string.Format(
                            "Fertilizer number \"{0}\" does not exist, There are only ({1}) Fertilizer(s) in the database.",
                            fertNumber, dataSource.Lines.Length / 5));
                }
                // Record number and line number are the same, with no header offset.
                int lineNumber = fertNumber;
                Parameters = new ParameterDictionary(dataSource);
                // Start columns advance by field width: IFNUM (i4) starts at 1, FERTNM (a8) at 6,
                // and each f8.3 field then begins 8 characters after the previous one (14, 22, 30
                // and so on up to 70).
                Parameters.AddNewParameter("IFNUM", lineNumber, 1, "i4");
                Parameters.AddNewParameter("FERTNM", lineNumber, 6, "a8");
                Parameters.AddNewParameter("FMINN", lineNumber, 14, "f8.3");
                Parameters.AddNewParameter("FMINP", lineNumber, 22, "f8.3");
                Parameters.AddNewParameter("FORGN", lineNumber, 30, "f8.3");
                Parameters.AddNewParameter("FORGP", lineNumber, 38, "f8.3");
                Parameters.AddNewParameter("FNH3N", lineNumber, 46, "f8.3");
                Parameters.AddNewParameter("BACTPDB", lineNumber, 54, "f8.3");
                Parameters.AddNewParameter("BACTLPDB", lineNumber, 62, "f8.3");
                Parameters.AddNewParameter("BACTKDDB", lineNumber, 70, "f8.3");

            }
        }

    }
}
