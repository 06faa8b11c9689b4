namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Single-record file where each named value is identified by its line alone, with free-format
    /// fields.
    /// </summary>
    public class SDRFile : SwatFile
    {
        public SDRFile(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary parameters = base.CreateParameters();
            // Values start at line 2, one per line, in the order RE, SDRAIN, DRAIN, PC, LATKSATF.
            parameters.AddNewParameter("RE",2, "f");
            parameters.AddNewParameter("SDRAIN",3, "f");
            parameters.AddNewParameter("DRAIN",4, "f");
            parameters.AddNewParameter("PC",5, "f");
            parameters.AddNewParameter("LATKSATF",6, "f");
            return parameters;

        }
    }
}
