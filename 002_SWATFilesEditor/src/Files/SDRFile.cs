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
            parameters.AddNewParameter("RE", 0x02, "f");
            parameters.AddNewParameter("SDRAIN", 0x03, "f");
            parameters.AddNewParameter("DRAIN_CO", 0x04, "f");
            parameters.AddNewParameter("PC", 0x05, "f");
            parameters.AddNewParameter("LATKSATF", 0x06, "f");
            return parameters;
        }
    }
}
