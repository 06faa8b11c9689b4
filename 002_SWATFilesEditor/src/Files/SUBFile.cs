namespace SWATFilesEditor.Files {
    public class SUBFile : SwatFile {
        public SUBFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();
            p.AddNewParameter("SUB_KM", 2, "f");
            p.AddNewParameter("SUB_LAT", 5, "f");
            p.AddNewParameter("SUB_ELEV", 6, "f");
            p.AddNewParameter("IRGAGE", 7, "i");
            p.AddNewParameter("ITGAGE", 8, "i");
            p.AddNewParameter("ISGAGE", 9, "i");
            p.AddNewParameter("IHGAGE", 10, "i");
            p.AddNewParameter("IWGAGE", 11, "i");

            // Array elements use the overload with an explicit character column. Element n starts
            // at column 1 + 8 * (n - 1), which matches the width 8 of "f8.3", so ELEVB(1) is at
            // column 1 and ELEVB(10) at column 73. No paramIsFunction flag is passed.
            p.AddNewParameter("ELEVB(1)", 16, 1, "f8.3");
            p.AddNewParameter("ELEVB(2)", 16, 9, "f8.3");
            p.AddNewParameter("ELEVB(3)", 16, 17, "f8.3");
            p.AddNewParameter("ELEVB(4)", 16, 25, "f8.3");
            p.AddNewParameter("ELEVB(5)", 16, 33, "f8.3");
            p.AddNewParameter("ELEVB(6)", 16, 41, "f8.3");
            p.AddNewParameter("ELEVB(7)", 16, 49, "f8.3");
            p.AddNewParameter("ELEVB(8)", 16, 57, "f8.3");
            p.AddNewParameter("ELEVB(9)", 16, 65, "f8.3");
            p.AddNewParameter("ELEVB(10)", 16, 73, "f8.3");

            p.AddNewParameter("ELEVB_FR(1)", 18, 1, "f8.3");
            p.AddNewParameter("ELEVB_FR(2)", 18, 9, "f8.3");
            p.AddNewParameter("ELEVB_FR(3)", 18, 17, "f8.3");
            p.AddNewParameter("ELEVB_FR(4)", 18, 25, "f8.3");
            p.AddNewParameter("ELEVB_FR(5)", 18, 33, "f8.3");
            p.AddNewParameter("ELEVB_FR(6)", 18, 41, "f8.3");
            p.AddNewParameter("ELEVB_FR(7)", 18, 49, "f8.3");
            p.AddNewParameter("ELEVB_FR(8)", 18, 57, "f8.3");
            p.AddNewParameter("ELEVB_FR(9)", 18, 65, "f8.3");
            p.AddNewParameter("ELEVB_FR(10)", 18, 73, "f8.3");
            p.AddNewParameter("SNOEB(1)", 20, 1, "f8.3");
            p.AddNewParameter("SNOEB(2)", 20, 9, "f8.3");
            p.AddNewParameter("SNOEB(3)", 20, 17, "f8.3");
            p.AddNewParameter("SNOEB(4)", 20, 25, "f8.3");
            p.AddNewParameter("SNOEB(5)", 20, 33, "f8.3");
            p.AddNewParameter("SNOEB(6)", 20, 41, "f8.3");
            p.AddNewParameter("SNOEB(7)", 20, 49, "f8.3");
            p.AddNewParameter("SNOEB(8)", 20, 57, "f8.3");
            p.AddNewParameter("SNOEB(9)", 20, 65, "f8.3");
            p.AddNewParameter("SNOEB(10)", 20, 73, "f8.3");
            p.AddNewParameter("PLAPS", 21, "f");
            p.AddNewParameter("TLAPS", 22, "f");
            p.AddNewParameter("SNO_SUB", 23, "f");
            p.AddNewParameter("CH_L1", 25, "f");
            p.AddNewParameter("CH_S1", 26, "f");
            p.AddNewParameter("CH_W1", 27, "f");
            p.AddNewParameter("CH_K1", 28, "f");
            p.AddNewParameter("CH_N1", 29, "f");
            p.AddNewParameter("CO2", 35, "f");
            p.AddNewParameter("RFINC(1)", 37, 1, "f8.3");
            p.AddNewParameter("RFINC(2)", 37, 9, "f8.3");
            p.AddNewParameter("RFINC(3)", 37, 17, "f8.3");
            p.AddNewParameter("RFINC(4)", 37, 25, "f8.3");
            p.AddNewParameter("RFINC(5)", 37, 33, "f8.3");
            p.AddNewParameter("RFINC(6)", 37, 41, "f8.3");
            p.AddNewParameter("RFINC(7)", 39, 1, "f8.3");
            p.AddNewParameter("RFINC(8)", 39, 9, "f8.3");
            p.AddNewParameter("RFINC(9)", 39, 17, "f8.3");
            p.AddNewParameter("RFINC(10)", 39, 25, "f8.3");
            p.AddNewParameter("RFINC(11)", 39, 33, "f8.3");
            p.AddNewParameter("RFINC(12)", 39, 41, "f8.3");
            p.AddNewParameter("TMPINC(1)", 41, 1, "f8.3");
            p.AddNewParameter("TMPINC(2)", 41, 9, "f8.3");
            p.AddNewParameter("TMPINC(3)", 41, 17, "f8.3");
            p.AddNewParameter("TMPINC(4)", 41, 25, "f8.3");
            p.AddNewParameter("TMPINC(5)", 41, 33, "f8.3");
            p.AddNewParameter("TMPINC(6)", 41, 41, "f8.3");
            p.AddNewParameter("TMPINC(7)", 43, 1, "f8.3");
            p.AddNewParameter("TMPINC(8)", 43, 9, "f8.3");
            p.AddNewParameter("TMPINC(9)", 43, 17, "f8.3");
            p.AddNewParameter("TMPINC(10)", 43, 25, "f8.3");
            p.AddNewParameter("TMPINC(11)", 43, 33, "f8.3");
            p.AddNewParameter("TMPINC(12)", 43, 41, "f8.3");
            p.AddNewParameter("RADINC(1)", 45, 1, "f8.3");
            p.AddNewParameter("RADINC(2)", 45, 9, "f8.3");
            p.AddNewParameter("RADINC(3)", 45, 17, "f8.3");
            p.AddNewParameter("RADINC(4)", 45, 25, "f8.3");
            p.AddNewParameter("RADINC(5)", 45, 33, "f8.3");
            p.AddNewParameter("RADINC(6)", 45, 41, "f8.3");
            p.AddNewParameter("RADINC(7)", 47, 1, "f8.3");
            p.AddNewParameter("RADINC(8)", 47, 9, "f8.3");
            p.AddNewParameter("RADINC(9)", 47, 17, "f8.3");
            p.AddNewParameter("RADINC(10)", 47, 25, "f8.3");
            p.AddNewParameter("RADINC(11)", 47, 33, "f8.3");
            p.AddNewParameter("RADINC(12)", 47, 41, "f8.3");
            p.AddNewParameter("HUMINC(1)", 49, 1, "f8.3");
            p.AddNewParameter("HUMINC(2)", 49, 9, "f8.3");
            p.AddNewParameter("HUMINC(3)", 49, 17, "f8.3");
            p.AddNewParameter("HUMINC(4)", 49, 25, "f8.3");
            p.AddNewParameter("HUMINC(5)", 49, 33, "f8.3");
            p.AddNewParameter("HUMINC(6)", 49, 41, "f8.3");
            p.AddNewParameter("HUMINC(7)", 51, 1, "f8.3");
            p.AddNewParameter("HUMINC(8)", 51, 9, "f8.3");
            p.AddNewParameter("HUMINC(9)", 51, 17, "f8.3");
            p.AddNewParameter("HUMINC(10)", 51, 25, "f8.3");
            p.AddNewParameter("HUMINC(11)", 51, 33, "f8.3");
            p.AddNewParameter("HUMINC(12)", 51, 41, "f8.3");
            p.AddNewParameter("HRUTOT", 53, "i");

            return p;
        }
    }
}
