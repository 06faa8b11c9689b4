/*
 * Maps an urban land-type database made of two-line records onto named parameters at fixed
 * character columns. GetParameters parses the category into urban numbers and returns the named
 * field of each, taken from a URBAN built fresh for that number. CreateMockParameters builds
 * record 1 without range checks so the names can be listed.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files
{
    public class URBAN_DAT : SwatFile
    {
        public URBAN_DAT(string fileName)
            : base(fileName)
        { }
        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }
        public override List<Parameter> CreateMockParameters()
        {
            return new List<Parameter>(new URBAN(1, this, true).Parameters.Values);
        }
        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] indices;
            try
            {
                indices = ParameterInfo.ParseRange(parameterInfo.Category);
                // An empty list is thrown as FormatException so that it shares the prompt with
                // unparsable text.
                if (indices.Length == 0)
                    throw new FormatException();
            }
            catch (FormatException)
            {
                throw new Exception("Please input the URBAN number");
            }
            List<Parameter> parameters = new List<Parameter>();
            foreach (int i in indices)
                parameters.Add(new URBAN(i, this).Parameters[parameterInfo.Name]);
            return parameters.ToArray();
        }

        public class URBAN
        {

            public ParameterDictionary Parameters;

            public URBAN(int urbanNumber, IParameterDataSource dataSource, bool isMock = false)
            {
                #region init
                if (!isMock)
                {
                    if ((urbanNumber * 2 > dataSource.Lines.Length) || (urbanNumber < 1))
                    {
                        throw new Exception(
                            string.Format("URBAN number \"{0}\" does not exist, There are only ({1}) URBUN areas",
                            urbanNumber, dataSource.Lines.Length / 2));
                    }
                }
                //urbanNumber back to zero base
                int lnum = (urbanNumber - 1) * 2;
                #endregion

                #region Table URBAN.DAT
                //name, line, pos, format 
                Parameters = new ParameterDictionary(dataSource);
                Parameters.AddNewParameter("IUNUM", lnum + 1, 1, "i3");
                Parameters.AddNewParameter("URBNAME", lnum + 1, 5, "a4");
                Parameters.AddNewParameter("URBFLNM", lnum + 1, 10, "a55");
                Parameters.AddNewParameter("FIMP", lnum + 1, 65, "f8.3");
                Parameters.AddNewParameter("FCIMP", lnum + 1, 73, "f8.3");
                // Second-line fields start at column 5 and follow every 8 characters up to 53;
                // URBCN2 at 61 uses the narrower f6.1 and ends at column 66.
                Parameters.AddNewParameter("CURBDEN", lnum + 2, 5, "f8.3");
                Parameters.AddNewParameter("URBCOEF", lnum + 2, 13, "f8.3");
                Parameters.AddNewParameter("DIRTMX", lnum + 2, 21, "f8.3");
                Parameters.AddNewParameter("THALF", lnum + 2, 29, "f8.3");
                Parameters.AddNewParameter("TNCONC", lnum + 2, 37, "f8.3");
                Parameters.AddNewParameter("TPCONC", lnum + 2, 45, "f8.3");
                Parameters.AddNewParameter("TNO3CONC", lnum + 2, 53, "f8.3");
                Parameters.AddNewParameter("URBCN2", lnum + 2, 61, "f6.1");
                #endregion
            }
        }

    }
}
