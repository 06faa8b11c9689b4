namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a channel routing file, one value per row from row 2 to row 23, then a
    /// monthly row and a final integer.
    /// </summary>
    public class RTEFile : SwatFile {
        public RTEFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();

            p.AddNewParameter("CH_W2", 2, "f");
            p.AddNewParameter("CH_D", 3, "f");
            p.AddNewParameter("CH_S2", 4, "f");
            p.AddNewParameter("CH_L2", 5, "f");
            p.AddNewParameter("CH_N2", 6, "f");
            p.AddNewParameter("CH_K2", 7, "f");
            p.AddNewParameter("CH_COV1", 8, "f");
            p.AddNewParameter("CH_COV2", 9, "f");
            p.AddNewParameter("CH_WDR", 10, "f");
            p.AddNewParameter("ALPHA_BNK", 11, "f");
            p.AddNewParameter("ICANAL", 12, "i");
            p.AddNewParameter("CH_ONCO", 13, "f");
            p.AddNewParameter("CH_OPCO", 14, "f");
            p.AddNewParameter("CH_SIDE", 15, "f");
            p.AddNewParameter("CH_BNK_BD", 16, "f");
            p.AddNewParameter("CH_BED_BD", 17, "f");
            p.AddNewParameter("CH_BNK_KD", 18, "f");
            p.AddNewParameter("CH_BED_KD", 19, "f");
            p.AddNewParameter("CH_BNK_D50", 20, "f");
            p.AddNewParameter("CH_BED_D50", 21, "f");
            p.AddNewParameter("CH_BNK_TC", 22, "f");
            p.AddNewParameter("CH_BED_TC", 23, "f");
            // All twelve monthly values share row 24 and are addressed by their position 1 to 12
            // with paramIsFunction set, each given the "f6.2" format, six characters wide with two
            // decimals.
            p.AddNewParameter("CH_ERODMO(1)", 24, 1, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(2)", 24, 2, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(3)", 24, 3, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(4)", 24, 4, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(5)", 24, 5, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(6)", 24, 6, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(7)", 24, 7, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(8)", 24, 8, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(9)", 24, 9, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(10)", 24, 10, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(11)", 24, 11, "f6.2", paramIsFunction: true);
            p.AddNewParameter("CH_ERODMO(12)", 24, 12, "f6.2", paramIsFunction: true);
            // CH_EQN follows the monthly row and is read as an integer.
            p.AddNewParameter("CH_EQN", 25, "i");
            return p;
        }
    }
}
