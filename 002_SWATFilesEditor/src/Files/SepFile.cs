namespace SWATFilesEditor.Files
{
    public class SEPFile : SwatFile
    {
        public SEPFile(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary parameters = base.CreateParameters();
            if (TargetSWATVersion == SWATVersion.v2005)
            {
                parameters.AddNewParameter("IPOP_SEP", 3, "f");
                parameters.AddNewParameter("ISEP_TYP", 4, "i");
                parameters.AddNewParameter("BZ_Z", 5, "f");
                parameters.AddNewParameter("BZ_THK", 6, "f");
                parameters.AddNewParameter("BZ_AREA", 7, "f");
                parameters.AddNewParameter("BIO_BD", 8, "f");
                parameters.AddNewParameter("COEFF_BOD_DC", 9, "f");
                parameters.AddNewParameter("COEFF_BOD_CONV", 10, "f");
                parameters.AddNewParameter("COEFF_FC1", 11, "f");
                parameters.AddNewParameter("COEFF_FC2", 12, "f");
                parameters.AddNewParameter("COEFF_FECAL", 13, "f");
                parameters.AddNewParameter("COEFF_PLQ", 14, "f");
                parameters.AddNewParameter("COEFF_MRT", 15, "f");
                parameters.AddNewParameter("COEFF_RSP", 16, "f");
                parameters.AddNewParameter("COEFF_SLG1", 17, "f");
                parameters.AddNewParameter("COEFF_SLG2", 18, "f");
                parameters.AddNewParameter("COEFF_NITR", 19, "f");
                parameters.AddNewParameter("COEFF_DENITR", 20, "f");
            }
            else if (TargetSWATVersion == SWATVersion.v2012)
            {
                parameters.AddNewParameter("ISEP_TYP", 3, "i");
                parameters.AddNewParameter("ISEP_IYR", 4, "i");
                parameters.AddNewParameter("ISEP_OPT", 5, "i");
                parameters.AddNewParameter("SEP_CAP", 6, "f");
                parameters.AddNewParameter("BZ_AREA", 7, "f");
                parameters.AddNewParameter("ISEP_TFAIL", 8, "i");
                parameters.AddNewParameter("BZ_Z", 9, "f");
                parameters.AddNewParameter("BZ_THK", 10, "f");
                parameters.AddNewParameter("SEP_STRM_DIST", 11, "f");
                parameters.AddNewParameter("SEP_DEN", 12, "f");
                parameters.AddNewParameter("BIO_BD", 13, "f");
                parameters.AddNewParameter("COEFF_BOD_DC", 14, "f");
                parameters.AddNewParameter("COEFF_BOD_CONV", 15, "f");
                parameters.AddNewParameter("COEFF_FC1", 16, "f");
                parameters.AddNewParameter("COEFF_FC2", 17, "f");
                parameters.AddNewParameter("COEFF_FECAL", 18, "f");
                parameters.AddNewParameter("COEFF_PLQ", 19, "f");
                parameters.AddNewParameter("COEFF_MRT", 20, "f");
                parameters.AddNewParameter("COEFF_RSP", 21, "f");
                parameters.AddNewParameter("COEFF_SLG1", 22, "f");
                parameters.AddNewParameter("COEFF_SLG2", 23, "f");
                parameters.AddNewParameter("COEFF_NITR", 24, "f");
                parameters.AddNewParameter("COEFF_DENITR", 25, "f");
                parameters.AddNewParameter("COEFF_PDISTRB", 26, "f");
                parameters.AddNewParameter("COEFF_PSORPMAX", 27, "f");
                parameters.AddNewParameter("COEFF_SOLPSLP", 28, "f");
                parameters.AddNewParameter("COEFF_SOLPINTC", 29, "f");
            }
            // For any other version, only the base parameters are returned.
            return parameters;
        }
    }
}
