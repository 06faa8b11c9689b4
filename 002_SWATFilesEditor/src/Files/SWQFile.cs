/*
 * Builds the parameter table for a file type whose values each sit on a row of their own. Entries
 * therefore give only a row number and the bare "f" format, with no position. The constructor only
 * hands the file name to the base class.
 */
namespace SWATFilesEditor.Files
{
    public class SWQFile : SwatFile
    {
        public SWQFile(string fileName) : base(fileName)
        {
        }
        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();
            // Uses the overload without a position argument. Rows run from 3 to 19 in three
            // groups, and then from 21 to 30; no entry uses row 20.
            parameters.AddNewParameter("RS1", 3, "f");
            parameters.AddNewParameter("RS2", 4, "f");
            parameters.AddNewParameter("RS3", 5, "f");
            parameters.AddNewParameter("RS4", 6, "f");
            parameters.AddNewParameter("RS5", 7, "f");
            parameters.AddNewParameter("RS6", 8, "f");
            parameters.AddNewParameter("RS7", 9, "f");

            parameters.AddNewParameter("RK1", 10, "f");
            parameters.AddNewParameter("RK2", 11, "f");
            parameters.AddNewParameter("RK3", 12, "f");
            parameters.AddNewParameter("RK4", 13, "f");
            parameters.AddNewParameter("RK5", 14, "f");
            parameters.AddNewParameter("RK6", 15, "f");

            parameters.AddNewParameter("BC1", 16, "f");
            parameters.AddNewParameter("BC2", 17, "f");
            parameters.AddNewParameter("BC3", 18, "f");
            parameters.AddNewParameter("BC4", 19, "f");

            parameters.AddNewParameter("CHPST_REA", 21, "f");
            parameters.AddNewParameter("CHPST_VOL", 22, "f");
            parameters.AddNewParameter("CHPST_KOC", 23, "f");
            parameters.AddNewParameter("CHPST_STL", 24, "f");
            parameters.AddNewParameter("CHPST_RSP", 25, "f");
            parameters.AddNewParameter("CHPST_MIX", 26, "f");

            parameters.AddNewParameter("SEDPST_CONC", 27, "f");
            parameters.AddNewParameter("SEDPST_REA", 28, "f");
            parameters.AddNewParameter("SEDPST_BRY", 29, "f");
            parameters.AddNewParameter("SEDPST_ACT", 30, "f");

            // Returns the base dictionary with these 27 entries added; this override does not read
            // TargetSWATVersion.
            return parameters;
        }
    }
}
