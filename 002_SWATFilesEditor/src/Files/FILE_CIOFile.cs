namespace SWATFilesEditor.Files {
    /// <summary>
    /// Master control file; only one value is exposed, on row 17.
    /// </summary>
    public class FILE_CIOFile : SwatFile {
        public FILE_CIOFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();
            p.AddNewParameter("REXP", 17, "f");
            return p;
        }
    }
}
