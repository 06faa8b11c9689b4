namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a land unit file with one value per row.
    /// </summary>
    public class HRUFile : SwatFile {
        public HRUFile(string fileName) : base(fileName) {
        }

        /// <summary>
        /// Rows 1, 18 and 25 to 27 carry no parameter, so the row numbers have gaps and must not be
        /// renumbered to close them.
        /// </summary>
        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();
            // Line 1, nothing
            
            p.AddNewParameter("HRU_FR", 2,"f");
            p.AddNewParameter("SLSUBBSN", 3, "f");
            p.AddNewParameter("HRU_SLP", 4, "f");
            p.AddNewParameter("OV_N", 5, "f");
            p.AddNewParameter("LAT_TTIME", 6, "f");
            p.AddNewParameter("LAT_SED", 7, "f");
            p.AddNewParameter("SLSOIL", 8, "f");
            p.AddNewParameter("CANMX", 9, "f");
            p.AddNewParameter("ESCO", 10, "f");
            p.AddNewParameter("EPCO", 11, "f");
            p.AddNewParameter("RSDIN", 12, "f");
            p.AddNewParameter("ERORGN", 13, "f");
            p.AddNewParameter("ERORGP", 14, "f");
            p.AddNewParameter("POT_FR", 15, "f");
            p.AddNewParameter("FLD_FR", 16, "f");
            p.AddNewParameter("RIP_FR", 17, "f");
            // Line 18, nothing
            p.AddNewParameter("POT_TILE", 19, "f");
            p.AddNewParameter("POT_VOLX", 20, "f");
            p.AddNewParameter("POT_VOL", 21, "f");
            p.AddNewParameter("POT_NSED", 22, "f");
            p.AddNewParameter("POT_NO3L", 23, "f");
            p.AddNewParameter("DEP_IMP", 24, "f");
            // Lines 25, nothing
            // Lines 26, nothing
            // Lines 27, nothing
            p.AddNewParameter("EVPOT", 28, "f");
            p.AddNewParameter("DIS_STREAM", 29, "f");
            p.AddNewParameter("CF", 30, "f");
            p.AddNewParameter("CFH", 31, "f");
            p.AddNewParameter("CFDEC", 32, "f");
            p.AddNewParameter("SED_CON", 33, "f");
            p.AddNewParameter("ORGN_CON", 34, "f");
            p.AddNewParameter("ORGP_CON", 35, "f");
            p.AddNewParameter("SOLN_CON", 36, "f");
            p.AddNewParameter("SOLP_CON", 37, "f");

            // Rows 38 to 45 are only mapped when the target version is v2012; for other versions
            // those names are absent from the dictionary.
            if (TargetSWATVersion == SWATVersion.v2012) {
                p.AddNewParameter("POT_SOLP", 38, "f");
                p.AddNewParameter("POT_K", 39, "f");
                p.AddNewParameter("N_REDUC", 40, "f");
                p.AddNewParameter("N_LAG", 41, "f");
                p.AddNewParameter("N_LN", 42, "f");
                p.AddNewParameter("N_LNCO", 43, "f");
                p.AddNewParameter("SURLAG", 44, "f");
                p.AddNewParameter("R2ADJ", 45, "f");
            }

            return p;
        }
    }
}
