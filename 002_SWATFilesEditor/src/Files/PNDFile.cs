namespace SWATFilesEditor.Files {
    /// <summary>
    /// Parameter map for a pond and wetland file; pond values run to row 27, wetland values start
    /// at row 29.
    /// </summary>
    public class PNDFile : SwatFile {
        public PNDFile(string fileName) : base(fileName) {
        }

        protected override ParameterDictionary CreateParameters() {
            ParameterDictionary p = base.CreateParameters();
            p.AddNewParameter("PND_FR", 3, "f");
            p.AddNewParameter("PND_PSA", 4, "f");
            p.AddNewParameter("PND_PVOL", 5, "f");
            p.AddNewParameter("PND_ESA", 6, "f");
            p.AddNewParameter("PND_EVOL", 7, "f");
            p.AddNewParameter("PND_VOL", 8, "f");
            p.AddNewParameter("PND_SED", 9, "f");
            p.AddNewParameter("PND_NSED", 10, "f");
            p.AddNewParameter("PND_K", 11, "f");
            p.AddNewParameter("IFLOD1", 12, "i");
            p.AddNewParameter("IFLOD2", 13, "i");
            p.AddNewParameter("NDTARG", 14, "i");
            p.AddNewParameter("PSETLP1", 15, "f");
            p.AddNewParameter("PSETLP2", 16, "f");
            p.AddNewParameter("NSETLP1", 17, "f");
            p.AddNewParameter("NSETLP2", 18, "f");
            p.AddNewParameter("CHLAP", 19, "f");
            p.AddNewParameter("SECCIP", 20, "f");
            p.AddNewParameter("PND_NO3", 21, "f");
            p.AddNewParameter("PND_SOLP", 22, "f");
            p.AddNewParameter("PND_ORGN", 23, "f");
            p.AddNewParameter("PND_ORGP", 24, "f");

            // Row 25 is only mapped for v2012, but rows 26 onward keep fixed numbers for every
            // version.
            if (SwatFile.TargetSWATVersion == SWATVersion.v2012) {
                p.AddNewParameter("PND_D50", 25, "f");
            }

            p.AddNewParameter("IPND1", 26, "i");
            p.AddNewParameter("IPND2", 27, "i");
            // Row 28 is skipped between the pond and wetland groups.
            p.AddNewParameter("WET_FR", 29, "f");
            p.AddNewParameter("WET_NSA", 30, "f");
            p.AddNewParameter("WET_NVOL", 31, "f");
            p.AddNewParameter("WET_MXSA", 32, "f");
            p.AddNewParameter("WET_MXVOL", 33, "f");
            p.AddNewParameter("WET_VOL", 34, "f");
            p.AddNewParameter("WET_SED", 35, "f");
            p.AddNewParameter("WET_NSED", 36, "f");
            p.AddNewParameter("WET_K", 37, "f");
            p.AddNewParameter("PSETLW1", 38, "f");
            p.AddNewParameter("PSETLW2", 39, "f");
            p.AddNewParameter("NSETLW1", 40, "f");
            p.AddNewParameter("NSETLW2", 41, "f");
            p.AddNewParameter("CHLAW", 42, "f");
            p.AddNewParameter("SECCIW", 43, "f");
            p.AddNewParameter("WET_NO3", 44, "f");
            p.AddNewParameter("WET_SOLP", 45, "f");
            p.AddNewParameter("WET_ORGN", 46, "f");
            p.AddNewParameter("WET_ORGP", 47, "f");
            p.AddNewParameter("PNDEVCOEFF", 48, "f");
            p.AddNewParameter("WETEVCOEFF", 49, "f");

            return p;
        }
    }
}
