namespace SWATFilesEditor.Files {
    public class SNOFile : SwatFile {
        public SNOFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();
            int rowOffset = 1;
            // The columns step by 8, which matches the field width 8 in "f8.3". Element n starts
            // at column 1 + 8 * (n - 1). SUB_SFTMP(1) therefore starts at column 1 and
            // SUB_SFTMP(10) at column 73, and the ten fields together span columns 1 to 80.
            p.AddNewParameter("SUB_SFTMP(1)", 1+rowOffset, 1, "f8.3");
            p.AddNewParameter("SUB_SFTMP(2)", 1+rowOffset, 9, "f8.3");
            p.AddNewParameter("SUB_SFTMP(3)", 1+rowOffset, 17, "f8.3");
            p.AddNewParameter("SUB_SFTMP(4)", 1+rowOffset, 25, "f8.3");
            p.AddNewParameter("SUB_SFTMP(5)", 1+rowOffset, 33, "f8.3");
            p.AddNewParameter("SUB_SFTMP(6)", 1+rowOffset, 41, "f8.3");
            p.AddNewParameter("SUB_SFTMP(7)", 1+rowOffset, 49, "f8.3");
            p.AddNewParameter("SUB_SFTMP(8)", 1+rowOffset, 57, "f8.3");
            p.AddNewParameter("SUB_SFTMP(9)", 1+rowOffset, 65, "f8.3");
            p.AddNewParameter("SUB_SFTMP(10)", 1+rowOffset, 73, "f8.3");
            p.AddNewParameter("SUB_SMTMP(1)", 2+rowOffset, 1, "f8.3");
            p.AddNewParameter("SUB_SMTMP(2)", 2+rowOffset, 9, "f8.3");
            p.AddNewParameter("SUB_SMTMP(3)", 2+rowOffset, 17, "f8.3");
            p.AddNewParameter("SUB_SMTMP(4)", 2+rowOffset, 25, "f8.3");
            p.AddNewParameter("SUB_SMTMP(5)", 2+rowOffset, 33, "f8.3");
            p.AddNewParameter("SUB_SMTMP(6)", 2+rowOffset, 41, "f8.3");
            p.AddNewParameter("SUB_SMTMP(7)", 2+rowOffset, 49, "f8.3");
            p.AddNewParameter("SUB_SMTMP(8)", 2+rowOffset, 57, "f8.3");
            p.AddNewParameter("SUB_SMTMP(9)", 2+rowOffset, 65, "f8.3");
            p.AddNewParameter("SUB_SMTMP(10)", 2+rowOffset, 73, "f8.3");
            p.AddNewParameter("SUB_SMFMX(1)", 3+rowOffset, 1, "f8.3");
            p.AddNewParameter("SUB_SMFMX(2)", 3+rowOffset, 9, "f8.3");
            p.AddNewParameter("SUB_SMFMX(3)", 3+rowOffset, 17, "f8.3");
            p.AddNewParameter("SUB_SMFMX(4)", 3+rowOffset, 25, "f8.3");
            p.AddNewParameter("SUB_SMFMX(5)", 3+rowOffset, 33, "f8.3");
            p.AddNewParameter("SUB_SMFMX(6)", 3+rowOffset, 41, "f8.3");
            p.AddNewParameter("SUB_SMFMX(7)", 3+rowOffset, 49, "f8.3");
            p.AddNewParameter("SUB_SMFMX(8)", 3+rowOffset, 57, "f8.3");
            p.AddNewParameter("SUB_SMFMX(9)", 3+rowOffset, 65, "f8.3");
            p.AddNewParameter("SUB_SMFMX(10)", 3+rowOffset, 73, "f8.3");
            p.AddNewParameter("SUB_SMFMN(1)", 4+rowOffset, 1, "f8.3");
            p.AddNewParameter("SUB_SMFMN(2)", 4+rowOffset, 9, "f8.3");
            p.AddNewParameter("SUB_SMFMN(3)", 4+rowOffset, 17, "f8.3");
            p.AddNewParameter("SUB_SMFMN(4)", 4+rowOffset, 25, "f8.3");
            p.AddNewParameter("SUB_SMFMN(5)", 4+rowOffset, 33, "f8.3");
            p.AddNewParameter("SUB_SMFMN(6)", 4+rowOffset, 41, "f8.3");
            p.AddNewParameter("SUB_SMFMN(7)", 4+rowOffset, 49, "f8.3");
            p.AddNewParameter("SUB_SMFMN(8)", 4+rowOffset, 57, "f8.3");
            p.AddNewParameter("SUB_SMFMN(9)", 4+rowOffset, 65, "f8.3");
            p.AddNewParameter("SUB_SMFMN(10)", 4+rowOffset, 73, "f8.3");
            p.AddNewParameter("SUB_TIMP(1)", 5+rowOffset, 1, "f8.3");
            p.AddNewParameter("SUB_TIMP(2)", 5+rowOffset, 9, "f8.3");
            p.AddNewParameter("SUB_TIMP(3)", 5+rowOffset, 17, "f8.3");
            p.AddNewParameter("SUB_TIMP(4)", 5+rowOffset, 25, "f8.3");
            p.AddNewParameter("SUB_TIMP(5)", 5+rowOffset, 33, "f8.3");
            p.AddNewParameter("SUB_TIMP(6)", 5+rowOffset, 41, "f8.3");
            p.AddNewParameter("SUB_TIMP(7)", 5+rowOffset, 49, "f8.3");
            p.AddNewParameter("SUB_TIMP(8)", 5+rowOffset, 57, "f8.3");
            p.AddNewParameter("SUB_TIMP(9)", 5+rowOffset, 65, "f8.3");
            p.AddNewParameter("SUB_TIMP(10)", 5+rowOffset, 73, "f8.3");
            return p;
        }
    }
}
