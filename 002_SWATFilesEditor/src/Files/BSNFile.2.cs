namespace SWATFilesEditor.Files
{
    public class BSNFile : SwatFile
    {
        public BSNFile(string fileName) : base(fileName) { }

        protected override ParameterDictionary CreateParameters()
        {
            // Starts from the base dictionary, which SwatFile creates empty and bound to this file
            // as its data source, so every entry added below reads from and is validated against
            // this file's lines.
            ParameterDictionary p = base.CreateParameters();
            // The second argument is a 1-based line number. ValidateFileFromat reads
            // lines[LineNumber - 1] and expects the label after '|' on that line to equal this
            // name, ignoring case, so SFTMP must sit on the file's fourth line.
            p.AddNewParameter("SFTMP", 4, "f");
            p.AddNewParameter("SMTMP", 5, "f");
            p.AddNewParameter("SMFMX", 6, "f");
            p.AddNewParameter("SMFMN", 7, "f");
            p.AddNewParameter("TIMP", 8, "f");
            p.AddNewParameter("SNOCOVMX", 9, "f");
            p.AddNewParameter("SNO50COV", 10, "f");
            p.AddNewParameter("IPET", 11, "i");
            // PETFILE alone passes an extra argument (1) before its format code, and its code is
            // a13 rather than f or i.
            p.AddNewParameter("PETFILE", 12, 1, "a13");
            p.AddNewParameter("ESCO", 13, "f");
            p.AddNewParameter("EPCO", 14, "f");
            p.AddNewParameter("EVLAI", 15, "f");
            p.AddNewParameter("FFCB", 16, "f");
            // Line numbers are not contiguous: 17, 25, 35, 37, 39 and others are skipped. Those
            // file lines have no entry, so they are neither read nor checked by
            // ValidateFileFromat.
            p.AddNewParameter("IEVENT", 18, "i");
            p.AddNewParameter("ICRK", 19, "i");
            p.AddNewParameter("SURLAG", 20, "f");
            p.AddNewParameter("ADJ_PKR", 21, "f");
            p.AddNewParameter(SwatFile.TargetSWATVersion == SWATVersion.v2012 ? "PRF_BSN" : "PRF", 22, "f");
            p.AddNewParameter("SPCON", 23, "f");
            p.AddNewParameter("SPEXP", 24, "f");
            p.AddNewParameter("RCN", 26, "f");
            p.AddNewParameter("CMN", 27, "f");
            p.AddNewParameter("N_UPDIS", 28, "f");
            p.AddNewParameter("P_UPDIS", 29, "f");
            p.AddNewParameter("NPERCO", 30, "f");
            p.AddNewParameter("PPERCO", 31, "f");
            p.AddNewParameter("PHOSKD", 32, "f");
            p.AddNewParameter("PSP", 33, "f");
            p.AddNewParameter("RSDCO", 34, "f");
            p.AddNewParameter("PERCOP", 36, "f");
            p.AddNewParameter("ISUBWQ", 38, "i");
            p.AddNewParameter("WDPQ", 40, "f");
            p.AddNewParameter("WGPQ", 41, "f");
            p.AddNewParameter("WDLPQ", 42, "f");
            p.AddNewParameter("WGLPQ", 43, "f");
            p.AddNewParameter("WDPS", 44, "f");
            p.AddNewParameter("WGPS", 45, "f");
            p.AddNewParameter("WDLPS", 46, "f");
            p.AddNewParameter("WGLPS", 47, "f");
            p.AddNewParameter("BACTKDQ", 48, "f");
            p.AddNewParameter("THBACT", 49, "f");
            p.AddNewParameter("WOF_P", 50, "f");
            p.AddNewParameter("WOF_LP", 51, "f");
            p.AddNewParameter("WDPF", 52, "f");
            p.AddNewParameter("WGPF", 53, "f");
            p.AddNewParameter("WDLPF", 54, "f");
            p.AddNewParameter("WGLPF", 55, "f");
            p.AddNewParameter("ISED_DET", 56, "i");
            p.AddNewParameter("IRTE", 58, "i");
            p.AddNewParameter("MSK_CO1", 59, "f");
            p.AddNewParameter("MSK_CO2", 60, "f");
            p.AddNewParameter("MSK_X", 61, "f");
            p.AddNewParameter("IDEG", 62, "i");
            p.AddNewParameter("IWQ", 63, "i");
            p.AddNewParameter("TRNSRCH", 65, "f");
            p.AddNewParameter("EVRCH", 66, "f");
            p.AddNewParameter("IRTPEST", 67, "i");
            p.AddNewParameter("ICN", 68, "i");
            p.AddNewParameter("CNCOEF", 69, "f");
            p.AddNewParameter("CDN", 70, "f");
            p.AddNewParameter("SDNCO", 71, "f");
            p.AddNewParameter("BACT_SWF", 72, "f");
            p.AddNewParameter("BACTMX", 73, "f");
            p.AddNewParameter("BACTMINLP", 74, "f");
            p.AddNewParameter("BACTMINP", 75, "f");
            p.AddNewParameter("WDLPRCH", 76, "f");
            p.AddNewParameter("WDPRCH", 77, "f");
            p.AddNewParameter("WDLPRES", 78, "f");
            p.AddNewParameter("WDPRES", 79, "f");
            p.AddNewParameter("TB_ADJ", 80, "f");
            p.AddNewParameter("DEPIMP_BSN", 81, "f");
            p.AddNewParameter("DDRAIN_BSN", 82, "f");
            p.AddNewParameter("TDRAIN_BSN", 83, "f");
            p.AddNewParameter("GDRAIN_BSN", 84, "f");
            p.AddNewParameter("CN_FROZ", 85, "f");
            p.AddNewParameter("DORM_HR", 86, "f");
            p.AddNewParameter("SMXCO", 87, "f");
            p.AddNewParameter("FIXCO", 88, "f");
            p.AddNewParameter("NFIXMX", 89, "f");
            p.AddNewParameter("ANION_EXCL_BSN", 90, "f");
            p.AddNewParameter("CH_ONCO_BSN", 91, "f");
            p.AddNewParameter("CH_OPCO_BSN", 92, "f");
            p.AddNewParameter("HLIFE_NGW_BSN", 93, "f");
            p.AddNewParameter("RCN_SUB_BSN", 94, "f");
            p.AddNewParameter("BC1_BSN", 95, "f");
            p.AddNewParameter("BC2_BSN", 96, "f");
            p.AddNewParameter("BC3_BSN", 97, "f");
            p.AddNewParameter("BC4_BSN", 98, "f");
            p.AddNewParameter("DECR_MIN", 99, "f");
            p.AddNewParameter("ICFAC", 100, "f");
            p.AddNewParameter("RSD_COVCO", 101, "f");
            p.AddNewParameter("VCRIT", 102, "f");
            p.AddNewParameter("CSWAT", 103, "i");
            p.AddNewParameter("RES_STLR_CO", 104, "f");
            p.AddNewParameter("BFLO_DIST", 105, "f");
            p.AddNewParameter("IUH", 106, "i");
            p.AddNewParameter("UHALPHA", 107, "f");
            // Entries jump from 107 to 111, leaving three file lines unregistered.
            p.AddNewParameter("EROS_SPL", 111, "f");
            p.AddNewParameter("RILL_MULT", 112, "f");
            p.AddNewParameter("EROS_EXPO", 113, "f");
            p.AddNewParameter("SUBD_CHSED", 114, "f");
            p.AddNewParameter("C_FACTOR", 115, "f");
            p.AddNewParameter("CH_D50", 116, "f");
            p.AddNewParameter("SIG_G", 117, "f");
            p.AddNewParameter("RE_BSN", 118, "f");
            p.AddNewParameter("SDRAIN_BSN", 119, "f");
            p.AddNewParameter("DRAIN_CO_BSN", 120, "f");
            p.AddNewParameter("PC_BSN", 121, "f");
            p.AddNewParameter("LATKSATF_BSN", 122, "f");
            p.AddNewParameter("ITDRN", 123, "i");
            p.AddNewParameter("IWTDN", 124, "i");
            p.AddNewParameter("SOL_P_MODEL", 125, "i");
            p.AddNewParameter("IABSTR", 126, "f");
            p.AddNewParameter("IATMODEP", 127, "i");
            //SWAT 2012 added
            if (SwatFile.TargetSWATVersion == SWATVersion.v2012)
            {
                p.AddNewParameter("R2ADJ_BSN", 128, "f");
                p.AddNewParameter("SSTMAXD_BSN", 129, "f");
                p.AddNewParameter("ISMAX", 130, "i");
                p.AddNewParameter("IROUTUNIT", 131, "i");
            }
            // A new dictionary is returned on each call; nothing is cached on the instance.
            return p;
        }
    } 
}
