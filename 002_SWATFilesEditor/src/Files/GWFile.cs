namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a groundwater file with one real value per row from row 2 to row 34.
    /// </summary>
    public class GWFile : SwatFile {
        public GWFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();

            p.AddNewParameter("SHALLST", 2, "f");
            p.AddNewParameter("DEEPST", 3, "f");
            p.AddNewParameter("GW_DELAY", 4, "f");
            p.AddNewParameter("ALPHA_BF", 5, "f");
            p.AddNewParameter("GWQMN", 6, "f");
            p.AddNewParameter("GW_REVAP", 7, "f");
            p.AddNewParameter("REVAPMN", 8, "f");
            p.AddNewParameter("RCHRG_DP", 9, "f");
            p.AddNewParameter("GWHT", 10, "f");
            p.AddNewParameter("GW_SPYLD", 11, "f");
            p.AddNewParameter("SHALLST_N", 12, "f");
            p.AddNewParameter("GWSOLP", 13, "f");
            p.AddNewParameter("HLIFE_NGW", 14, "f");
            p.AddNewParameter("LAT_ORGN", 15, "f");
            p.AddNewParameter("LAT_ORGP", 16, "f");
            p.AddNewParameter("ALPHA_BF_D", 17, "f");
            // R4 to R20 are mapped by name as they stand, one per row; renaming them changes the
            // keys callers look up.
            p.AddNewParameter("R4", 18, "f");
            p.AddNewParameter("R5", 19, "f");
            p.AddNewParameter("R6", 20, "f");
            p.AddNewParameter("R7", 21, "f");
            p.AddNewParameter("R8", 22, "f");
            p.AddNewParameter("R9", 23, "f");
            p.AddNewParameter("R10", 24, "f");
            p.AddNewParameter("R11", 25, "f");
            p.AddNewParameter("R12", 26, "f");
            p.AddNewParameter("R13", 27, "f");
            p.AddNewParameter("R14", 28, "f");
            p.AddNewParameter("R15", 29, "f");
            p.AddNewParameter("R16", 30, "f");
            p.AddNewParameter("R17", 31, "f");
            p.AddNewParameter("R18", 32, "f");
            p.AddNewParameter("R19", 33, "f");
            p.AddNewParameter("R20", 34, "f");
            
            return p;
        }
    }
}
