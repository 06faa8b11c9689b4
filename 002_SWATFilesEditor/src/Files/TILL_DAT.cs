/*
 * Reads a database with one record per line using the same pattern as the fertilizer reader.
 * GetParameters parses the category into record numbers and takes one named parameter from a Till
 * built for each. The Till field table has the same names, columns and formats as FERT_DAT.FERT.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files
{
    public class TILL_DAT : SwatFile
    {
        public TILL_DAT(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override List<Parameter> CreateMockParameters()
        {
            // Record 1 is built in mock mode, so the bounds check is skipped while names are
            // listed.
            return new List<Parameter>(new Till(1, this, true).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] indices;
            try
            {
                indices = ParameterInfo.ParseRange(parameterInfo.Category);
                // An empty list is turned into FormatException so that it reaches the same prompt
                // as unparsable text.
                if (indices.Length == 0)
                    throw new FormatException();
            }
            catch (FormatException)
            {
                throw new Exception("Please input the Fertilizer number");
            }
            List<Parameter> parameters = new List<Parameter>();
            foreach (int i in indices)
                parameters.Add(new Till(i, this).Parameters[parameterInfo.Name]);
            return parameters.ToArray();
        }

        public class Till
        {
            public ParameterDictionary Parameters;

            public Till(int tillNumber, IParameterDataSource dataSource, bool isMock = false)
            {
                #region init
                if (!isMock)
                {
                    // Record n is line n, so valid numbers run from 1 to the line count, and the
                    // message reports the full line count.
                    if ((tillNumber > dataSource.Lines.Length) || (tillNumber < 1))
                    {
                        throw new Exception(string.Format("Fertilizer number \"{0}\" does not exist, There are only ({1}) Fertilizer(s) in the database.", tillNumber, dataSource.Lines.Length));
                    }
                }
                // No offset is applied: the record number is used directly as a one-based line
                // number.
                int lnum = tillNumber;
                #endregion

                #region Table parameters
                //name, line, pos, format 
                Parameters = new ParameterDictionary(dataSource);
                // Each f8.3 field begins eight characters after the previous one, from 14 up to
                // 70, so the last field covers columns 70 to 77.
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
