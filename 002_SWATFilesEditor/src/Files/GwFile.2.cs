namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Represents the WATERSHED (WS) GROUND WATER (GW) Data
    /// </summary>
    public class GwFile : SwatFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GwFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public GwFile(string fileName)
            : base(fileName)
        { }

        protected override ParameterDictionary CreateParameters()
        {
            // Starting from the base set keeps whatever the base class registers, so the entries
            // below only extend it.
            var parameters = base.CreateParameters();

            // Each entry gives a name, a line number, a type code and a format; line numbers are
            // written out, so a new entry must pick its own free line rather than shifting the
            // others.
            parameters.AddNewParameter("shallst", 4, "f", "f16.3");
            parameters.AddNewParameter("deepst", 5, "f", "f16.3");

            parameters.AddNewParameter("gw_delay", 6, "f", "f16.3");
            parameters.AddNewParameter("alpha_bf", 7, "f", "f16.3");
            parameters.AddNewParameter("alpha_bf_d", 8, "f", "f16.3");
            parameters.AddNewParameter("gwqmn", 9, "f", "f16.3");

            parameters.AddNewParameter("gw_revap", 10, "f", "f16.3");
            parameters.AddNewParameter("revapmn", 11, "f", "f16.3");
            parameters.AddNewParameter("gw_spyld", 12, "f", "f16.3");
            parameters.AddNewParameter("shallst_n", 13, "f", "f16.3");

            parameters.AddNewParameter("gwht_min", 14, "f", "f16.3");
            parameters.AddNewParameter("gwhtmn", 15, "f", "f16.3");
            parameters.AddNewParameter("gwminp", 16, "f", "f16.3");
            parameters.AddNewParameter("gw_no3", 17, "f", "f16.3");


            return parameters;
        }
    }
}
