namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a lake water quality file; rows 1, 2 and 17 hold no parameter.
    /// </summary>
    public class LWQFile : SwatFile {
        public LWQFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();

            // IRES1 and IRES2 are integers, while the rest of the file is real values.
            p.AddNewParameter("IRES1", 3, "i");
            p.AddNewParameter("IRES2", 4, "i");
            p.AddNewParameter("PSETLR1", 5, "f");
            p.AddNewParameter("PSETLR2", 6, "f");
            p.AddNewParameter("NSETLR1", 7, "f");
            p.AddNewParameter("NSETLR2", 8, "f");
            p.AddNewParameter("CHLAR", 9, "f");
            p.AddNewParameter("SECCIR", 10, "f");
            p.AddNewParameter("RES_ORGP", 11, "f");
            p.AddNewParameter("RES_SOLP", 12, "f");
            p.AddNewParameter("RES_ORGN", 13, "f");
            p.AddNewParameter("RES_NO3", 14, "f");
            p.AddNewParameter("RES_NH3", 15, "f");
            p.AddNewParameter("RES_NO2", 16, "f");
            p.AddNewParameter("LKPST_CONC", 18, "f");
            p.AddNewParameter("LKPST_REA", 19, "f");
            p.AddNewParameter("LKPST_VOL", 20, "f");
            p.AddNewParameter("LKPST_KOC", 21, "f");
            p.AddNewParameter("LKPST_STL", 22, "f");
            p.AddNewParameter("LKPST_RSP", 23, "f");
            p.AddNewParameter("LKPST_MIX", 24, "f");
            p.AddNewParameter("LKSPST_CONC", 25, "f");
            p.AddNewParameter("LKSPST_REA", 26, "f");
            p.AddNewParameter("LKSPST_BRY", 27, "f");
            p.AddNewParameter("LKSPST_ACT", 28, "f");

            return p;
        }
    }
}
