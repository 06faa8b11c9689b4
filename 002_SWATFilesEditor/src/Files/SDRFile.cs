namespace SWATFilesEditor.Files
{
    public class SDRFile : SwatFile
    {
        public SDRFile(string fileName) : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();
            parameters.AddNewParameter("RE", 2, "f");
            parameters.AddNewParameter("SDRAIN", 3, "f");
            parameters.AddNewParameter("DRAIN_CO", 4, "f");
            parameters.AddNewParameter("PC", 5, "f");
            parameters.AddNewParameter("LATKSATF", 6, "f");
            return parameters;
        }
    }
}
