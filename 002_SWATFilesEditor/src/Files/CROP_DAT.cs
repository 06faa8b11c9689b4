/*
 * Exposes a crop database stored as fixed five-line records, with each value addressed by its
 * field position (1 to 10) within a line. GetParameters turns the category text into crop numbers,
 * builds a Crop against this file for each one, and takes the single named parameter from each
 * Crop's dictionary. CreateMockParameters builds crop 1 with validation skipped, so the full set
 * of names and positions can be listed. PLANT_DAT reuses the same Crop layout.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files
{
    public class CROP_DAT : SwatFile
    {
        public CROP_DAT(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// Adds nothing to the base set, because crop parameters are not fixed for the whole file;
        /// they are built per crop number in GetParameters.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override List<Parameter> CreateMockParameters()
        {
            // Crop 1 is built in mock mode, so the range check cannot throw; only the parameter
            // names and layout are used.
            return new List<Parameter>(new Crop(1, this, true).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] indices;
            try
            {
                // Category holds the crop numbers to read. Text that ParseRange rejects with
                // FormatException becomes the prompt below instead.
                indices = ParameterInfo.ParseRange(parameterInfo.Category);
            }
            catch (FormatException)
            {
                throw new Exception("Please input the CROP number");
            }
            List<Parameter> parameters = new List<Parameter>();
            // Returns one parameter per crop, in parsed order. A new Crop dictionary is built for
            // every number, so asking for 3 crops builds 3 dictionaries and takes one entry from
            // each.
            foreach (int i in indices)
                parameters.Add(new Crop(i, this).Parameters[parameterInfo.Name]);
            return parameters.ToArray();
        }

        /// <summary>
        /// Describes the 39 fields of one crop record and where each lives inside the file's
        /// five-line block for that crop.
        /// </summary>
        public class Crop
        {
            public ParameterDictionary Parameters;

            /// <summary>
            /// isMock only skips the bounds check; line numbers are still computed from cropNumber.
            /// </summary>
            public Crop(int cropNumber, IParameterDataSource dataSource, bool isMock = false)
            {
                #region init
                if (!isMock)
                {
                    // Each crop takes five lines, so crop n needs at least 5n lines. With 12
                    // lines, crop 3 needs 15 and throws, and the message reports 12 / 5 = 2 crops.
                    // Numbers below 1 are rejected as well.
                    if ((cropNumber * 5 > dataSource.Lines.Length) || (cropNumber < 1))
                    {
                        throw new Exception(string.Format("CROP number \"{0}\" does not exist, There are only ({1}) CROPs", cropNumber, dataSource.Lines.Length / 5));
                    }
                }
                //cropNumber back to zero base
                int lnum = (cropNumber - 1) * 5;
                #endregion

                #region Table Plants.DAT
                //name, line, pos, format 
                Parameters = new ParameterDictionary(dataSource);
                Parameters.AddNewParameter("ICNUM", lnum + 1, 1, "i", true);
                Parameters.AddNewParameter("IDC", lnum + 1, 3, "i", true);
                Parameters.AddNewParameter("BIO_E", lnum + 2, 1, "f", true);
                Parameters.AddNewParameter("HVSTI", lnum + 2, 2, "f", true);
                Parameters.AddNewParameter("BLAI", lnum + 2, 3, "f", true);
                Parameters.AddNewParameter("FRGRW1", lnum + 2, 4, "f", true);
                Parameters.AddNewParameter("LAIMX1", lnum + 2, 5, "f", true);
                Parameters.AddNewParameter("FRGRW2", lnum + 2, 6, "f", true);
                Parameters.AddNewParameter("LAIMX2", lnum + 2, 7, "f", true);
                Parameters.AddNewParameter("DLAI", lnum + 2, 8, "f", true);
                Parameters.AddNewParameter("CHTMX", lnum + 2, 9, "f", true);
                Parameters.AddNewParameter("RDMX", lnum + 2, 10, "f", true);
                Parameters.AddNewParameter("T_OPT", lnum + 3, 1, "f", true);
                Parameters.AddNewParameter("T_BASE", lnum + 3, 2, "f", true);
                Parameters.AddNewParameter("CNYLD", lnum + 3, 3, "f", true);
                Parameters.AddNewParameter("CPYLD", lnum + 3, 4, "f", true);
                Parameters.AddNewParameter("PLTNFR(1)", lnum + 3, 5, "f", true);
                Parameters.AddNewParameter("PLTNFR(2)", lnum + 3, 6, "f", true);
                Parameters.AddNewParameter("PLTNFR(3)", lnum + 3, 7, "f", true);
                Parameters.AddNewParameter("PLTPFR(1)", lnum + 3, 8, "f", true);
                Parameters.AddNewParameter("PLTPFR(2)", lnum + 3, 9, "f", true);
                Parameters.AddNewParameter("PLTPFR(3)", lnum + 3, 10, "f", true);
                Parameters.AddNewParameter("WSYF", lnum + 4, 1, "f", true);
                Parameters.AddNewParameter("USLE_C", lnum + 4, 2, "f", true);
                Parameters.AddNewParameter("GSI", lnum + 4, 3, "f", true);
                Parameters.AddNewParameter("VPDFR", lnum + 4, 4, "f", true);
                Parameters.AddNewParameter("FRGMAX", lnum + 4, 5, "f", true);
                Parameters.AddNewParameter("WAVP", lnum + 4, 6, "f", true);
                Parameters.AddNewParameter("CO2HI", lnum + 4, 7, "f", true);
                Parameters.AddNewParameter("BIOEHI", lnum + 4, 8, "f", true);
                Parameters.AddNewParameter("RSDCO_PL", lnum + 4, 9, "f", true);
                Parameters.AddNewParameter("ALAI_MIN", lnum + 4, 10, "f", true);
                Parameters.AddNewParameter("BIO_LEAF", lnum + 5, 1, "f", true);
                // MAT_YRS is read with the integer format "i", as are ICNUM and IDC; every other
                // field uses "f".
                Parameters.AddNewParameter("MAT_YRS", lnum + 5, 2, "i", true);
                Parameters.AddNewParameter("BMX_TREES", lnum + 5, 3, "f", true);
                Parameters.AddNewParameter("EXT_COEF", lnum + 5, 4, "f", true);
                Parameters.AddNewParameter("BMDIEOFF", lnum + 5, 5, "f", true);
                Parameters.AddNewParameter("RSR1C", lnum + 5, 6, "f", true);
                Parameters.AddNewParameter("RSR2C", lnum + 5, 7, "f", true);
                #endregion
            }
        }
    }
}
