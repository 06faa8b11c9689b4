namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Represents the WATER QUALITY (WWQ) Data
    /// </summary>
    public class WWQFile : SwatFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WWQFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public WWQFile(string fileName)
            : base(fileName)
        { }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary parameters = base.CreateParameters();

            // These entries use the three-argument form with a type code instead of a column and
            // format, as the management header does.
            parameters.AddNewParameter("LAO", 2, "i");
            parameters.AddNewParameter("IGROPT", 3, "i");
            parameters.AddNewParameter("AI0", 4, "f");
            parameters.AddNewParameter("AI1", 5, "f");
            parameters.AddNewParameter("AI2", 6, "f");
            parameters.AddNewParameter("AI3", 7, "f");
            parameters.AddNewParameter("AI4", 8, "f");
            parameters.AddNewParameter("AI5", 9, "f");

            parameters.AddNewParameter("AI6", 10, "f");
            parameters.AddNewParameter("MUMAX", 11, "f");
            parameters.AddNewParameter("RHOQ", 12, "f");
            parameters.AddNewParameter("TFACT", 13, "f");
            parameters.AddNewParameter("K_L", 14, "f");
            parameters.AddNewParameter("K_N", 15, "f");
            parameters.AddNewParameter("K_P", 16, "f");
            parameters.AddNewParameter("LAMBDA0", 17, "f");
            parameters.AddNewParameter("LAMBDA1", 18, "f");
            parameters.AddNewParameter("LAMBDA2", 19, "f");
            parameters.AddNewParameter("P_N", 20, "f");
            parameters.AddNewParameter("CHLA_SUBCO", 21, "f");


            return parameters;
        }

    }
}
