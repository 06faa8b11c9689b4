/*
 * Gives access to the records of a fertilizer database file, where fertilizer number N is line N
 * and each record holds fixed-width columns. GetParameters reads the request's Category as a set
 * of fertilizer numbers and builds a FERT for each. It returns the parameter with the requested
 * name from every record, in the order of the parsed numbers. CreateMockParameters builds a FERT
 * for number 1 without the range check, to list the record's parameter definitions.
 */
using System;
using System.Collections.Generic;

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
            // Nothing file-wide is added; every value is reached through a FERT record.
            return base.CreateParameters();
        }

        public override List<Parameter> CreateMockParameters()
        {
            return new List<Parameter>(new FERT(1, this, true).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] indices;
            try
            {
                // A FormatException from ParseRange and an empty result both end in the same
                // message. Other exception types pass through unchanged.
                indices = ParameterInfo.ParseRange(parameterInfo.Category);
                if (indices.Length == 0)
                    throw new FormatException();
            }
            catch (FormatException)
            {
                throw new Exception("Please input the Fertilizer number");
            }
            List<Parameter> parameters = new List<Parameter>();
            foreach (int i in indices)
                parameters.Add(new FERT(i, this).Parameters[parameterInfo.Name]);
            return parameters.ToArray();
        }

        public class FERT
        {
            public ParameterDictionary Parameters;

            public FERT(int fertNumber, IParameterDataSource dataSource, bool isMock = false)
            {
                #region init
                if (!isMock)
                {
                    // With a 40-line file, 40 passes while 41 or 0 throws, because the line number
                    // is the fertilizer number itself.
                    if ((fertNumber > dataSource.Lines.Length) || (fertNumber < 1))
                    {
                        throw new Exception(string.Format("Fertilizer number \"{0}\" does not exist, There are only ({1}) Fertilizer(s) in the database.", fertNumber, dataSource.Lines.Length));
                    }
                }
                int lnum = fertNumber;
                #endregion

                #region Table 1-35 Fertilizer names from the FERT.DAT
                //name, line, pos, format 
                Parameters = new ParameterDictionary(dataSource);
                // After FERTNM the columns step by 8, matching the f8.3 width: FMINN spans 14 to
                // 21, FMINP 22 to 29, and so on up to BACTKDDB at 70 to 77.
                Parameters.AddNewParameter("IFNUM", lnum, 1, "i4");
                Parameters.AddNewParameter("FERTNM", lnum, 6, "a8");
                Parameters.AddNewParameter("FMINN", lnum, 14, "f8.3");
                Parameters.AddNewParameter("FMINP", lnum, 22, "f8.3");
                Parameters.AddNewParameter("FORGN", lnum, 30, "f8.3");
                Parameters.AddNewParameter("FORGP", lnum, 38, "f8.3");
                Parameters.AddNewParameter("FNH3N", lnum, 46, "f8.3");
                Parameters.AddNewParameter("BACTPDB", lnum, 54, "f8.3");
                Parameters.AddNewParameter("BACTLPDB", lnum, 62, "f8.3");
                Parameters.AddNewParameter("BACTKDDB", lnum, 70, "f8.3");
                #endregion
            }
        }
    }
}
