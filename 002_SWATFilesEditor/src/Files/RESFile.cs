namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a reservoir file combining single values and monthly arrays.
    /// </summary>
    public class RESFile : SwatFile {
        public RESFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();

            p.AddNewParameter("RES_SUB", 2, "i");
            p.AddNewParameter("MORES", 3, "i");
            p.AddNewParameter("IYRES", 4, "i");
            p.AddNewParameter("RES_ESA", 5, "f");
            p.AddNewParameter("RES_EVOL", 6, "f");
            p.AddNewParameter("RES_PSA", 7, "f");
            p.AddNewParameter("RES_PVOL", 8, "f");
            p.AddNewParameter("RES_VOL", 9, "f");
            p.AddNewParameter("RES_SED", 10, "f");
            p.AddNewParameter("RES_NSED", 11, "f");
            p.AddNewParameter("RES_D50", 12, "f");
            p.AddNewParameter("RES_K", 13, "f");
            p.AddNewParameter("IRESCO", 14, "i");
            // These entries pass a value position on the row rather than a character column, with
            // paramIsFunction set and no format, so 1 to 6 count values, not characters.
            p.AddNewParameter("OFLOWMX(1)", 16, 1, paramIsFunction:true);
            p.AddNewParameter("OFLOWMX(2)", 16, 2, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(3)", 16, 3, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(4)", 16, 4, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(5)", 16, 5, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(6)", 16, 6, paramIsFunction: true);
            // Each monthly array is split into two rows of six, months 1 to 6 and 7 to 12, with a
            // gap row between them.
            p.AddNewParameter("OFLOWMX(7)", 18, 1, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(8)", 18, 2, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(9)", 18, 3, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(10)", 18, 4, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(11)", 18, 5, paramIsFunction: true);
            p.AddNewParameter("OFLOWMX(12)", 18, 6, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(1)", 20, 1, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(2)", 20, 2, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(3)", 20, 3, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(4)", 20, 4, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(5)", 20, 5, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(6)", 20, 6, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(7)", 22, 1, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(8)", 22, 2, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(9)", 22, 3, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(10)", 22, 4, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(11)", 22, 5, paramIsFunction: true);
            p.AddNewParameter("OFLOWMN(12)", 22, 6, paramIsFunction: true);
            // RES_RR lies on row 23, right after the last minimum outflow row 22.
            p.AddNewParameter("RES_RR", 23, "f");
            p.AddNewParameter("IFLOD1R", 25, "i");
            p.AddNewParameter("IFLOD2R", 26, "i");
            p.AddNewParameter("NDTARGR", 27, "i");
            p.AddNewParameter("STARG(1)", 29, 1, paramIsFunction: true);
            p.AddNewParameter("STARG(2)", 29, 2, paramIsFunction: true);
            p.AddNewParameter("STARG(3)", 29, 3, paramIsFunction: true);
            p.AddNewParameter("STARG(4)", 29, 4, paramIsFunction: true);
            p.AddNewParameter("STARG(5)", 29, 5, paramIsFunction: true);
            p.AddNewParameter("STARG(6)", 29, 6, paramIsFunction: true);
            p.AddNewParameter("STARG(7)", 31, 1, paramIsFunction: true);
            p.AddNewParameter("STARG(8)", 31, 2, paramIsFunction: true);
            p.AddNewParameter("STARG(9)", 31, 3, paramIsFunction: true);
            p.AddNewParameter("STARG(10)", 31, 4, paramIsFunction: true);
            p.AddNewParameter("STARG(11)", 31, 5, paramIsFunction: true);
            p.AddNewParameter("STARG(12)", 31, 6, paramIsFunction: true);

            // WURESN starts at row 34, leaving rows 32 and 33 unmapped after the target storage
            // arrays.
            p.AddNewParameter("WURESN(1)", 34, 1, paramIsFunction: true);
            p.AddNewParameter("WURESN(2)", 34, 2, paramIsFunction: true);
            p.AddNewParameter("WURESN(3)", 34, 3, paramIsFunction: true);
            p.AddNewParameter("WURESN(4)", 34, 4, paramIsFunction: true);
            p.AddNewParameter("WURESN(5)", 34, 5, paramIsFunction: true);
            p.AddNewParameter("WURESN(6)", 34, 6, paramIsFunction: true);
            p.AddNewParameter("WURESN(7)", 36, 1, paramIsFunction: true);
            p.AddNewParameter("WURESN(8)", 36, 2, paramIsFunction: true);
            p.AddNewParameter("WURESN(9)", 36, 3, paramIsFunction: true);
            p.AddNewParameter("WURESN(10)", 36, 4, paramIsFunction: true);
            p.AddNewParameter("WURESN(11)", 36, 5, paramIsFunction: true);
            p.AddNewParameter("WURESN(12)", 36, 6, paramIsFunction: true);

            // The last four single values follow on rows 37 to 40 directly after the second WURESN
            // row.
            p.AddNewParameter("WURTNF", 37, "f");
            p.AddNewParameter("EVRSV", 38, "f");
            p.AddNewParameter("OFLOWMN_FPS", 39, "f");
            p.AddNewParameter("STARG_FPS", 40, "f");



            return p;
        }
    }
}
