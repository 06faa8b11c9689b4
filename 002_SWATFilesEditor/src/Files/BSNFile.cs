namespace SWATFilesEditor.Files
{
    public class BSNFile : SwatFile
    {
        public BSNFile(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// Lines missing from the sequence are never registered, so they can't be read or edited by
        /// name: for example 17, 25, 35, 37, 39, 57, 64 and 108 to 110.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();

            // The codes "f" and "i" carry no width or column, unlike the fixed-width codes such as
            // "f8.3" used for fertilizer and operation records. Where the value sits on the line
            // is therefore left to the ParameterDictionary overload that takes only a line number.
            parameters.AddNewParameter("SFTMP", 4, "f");
            parameters.AddNewParameter("SMTMP", 5, "f");
            parameters.AddNewParameter("SMFMX", 6, "f");
            parameters.AddNewParameter("SMFMN", 7, "f");
            parameters.AddNewParameter("TIMP", 8, "f");
            parameters.AddNewParameter("SNOCOVMX", 9, "f");
            parameters.AddNewParameter("SNO50COV", 10, "f");
            parameters.AddNewParameter("IPET", 11, "i");
            parameters.AddNewParameter("PETFILE", 12, 1, "a13");
            parameters.AddNewParameter("ESCO", 13, "f");
            parameters.AddNewParameter("EPCO", 14, "f");
            parameters.AddNewParameter("EVLAI", 15, "f");
            parameters.AddNewParameter("FFCB", 16, "f");
            parameters.AddNewParameter("IEVENT", 18, "i");
            parameters.AddNewParameter("ICRK", 19, "i");
            parameters.AddNewParameter("SURLAG", 20, "f");
            parameters.AddNewParameter("ADJ_PKR", 21, "f");
            // One line is reached by a different name depending on the version. A caller asking
            // for "PRF" under v2012, or for "PRF_BSN" under any other version, finds no entry. The
            // version is read while the dictionary is built, so TargetSWATVersion must already
            // hold the intended value at that point.
            parameters.AddNewParameter(TargetSWATVersion == SWATVersion.v2012 ? "PRF_BSN" : "PRF", 22, "f");
            parameters.AddNewParameter("SPCON", 23, "f");
            parameters.AddNewParameter("SPEXP", 24, "f");
            parameters.AddNewParameter("RCN", 26, "f");
            parameters.AddNewParameter("CMN", 27, "f");
            parameters.AddNewParameter("N_UPDIS", 28, "f");
            parameters.AddNewParameter("P_UPDIS", 29, "f");
            parameters.AddNewParameter("NPERCO", 30, "f");
            parameters.AddNewParameter("PPERCO", 31, "f");
            parameters.AddNewParameter("PHOSKD", 32, "f");
            parameters.AddNewParameter("PSP", 33, "f");
            parameters.AddNewParameter("RSDCO", 34, "f");
            parameters.AddNewParameter("PERCOP", 36, "f");
            parameters.AddNewParameter("ISUBWQ", 38, "i");
            parameters.AddNewParameter("WDPQ", 40, "f");
            parameters.AddNewParameter("WGPQ", 41, "f");
            parameters.AddNewParameter("WDLPQ", 42, "f");
            parameters.AddNewParameter("WGLPQ", 43, "f");
            parameters.AddNewParameter("WDPS", 44, "f");
            parameters.AddNewParameter("WGPS", 45, "f");
            parameters.AddNewParameter("WDLPS", 46, "f");
            parameters.AddNewParameter("WGLPS", 47, "f");
            parameters.AddNewParameter("BACTKDQ", 48, "f");
            parameters.AddNewParameter("THBACT", 49, "f");
            parameters.AddNewParameter("WOF_P", 50, "f");
            parameters.AddNewParameter("WOF_LP", 51, "f");
            parameters.AddNewParameter("WDPF", 52, "f");
            parameters.AddNewParameter("WGPF", 53, "f");
            parameters.AddNewParameter("WDLPF", 54, "f");
            parameters.AddNewParameter("WGLPF", 55, "f");
            parameters.AddNewParameter("ISED_DET", 56, "i");
            parameters.AddNewParameter("IRTE", 58, "i");
            parameters.AddNewParameter("MSK_CO1", 59, "f");
            parameters.AddNewParameter("MSK_CO2", 60, "f");
            parameters.AddNewParameter("MSK_X", 61, "f");
            parameters.AddNewParameter("IDEG", 62, "i");
            parameters.AddNewParameter("IWQ", 63, "i");
            parameters.AddNewParameter("TRNSRCH", 65, "f");
            parameters.AddNewParameter("EVRCH", 66, "f");
            parameters.AddNewParameter("IRTPEST", 67, "i");
            parameters.AddNewParameter("ICN", 68, "i");
            parameters.AddNewParameter("CNCOEF", 69, "f");
            parameters.AddNewParameter("CDN", 70, "f");
            parameters.AddNewParameter("SDNCO", 71, "f");
            parameters.AddNewParameter("BACT_SWF", 72, "f");
            parameters.AddNewParameter("BACTMX", 73, "f");
            parameters.AddNewParameter("BACTMINLP", 74, "f");
            parameters.AddNewParameter("BACTMINP", 75, "f");
            parameters.AddNewParameter("WDLPRCH", 76, "f");
            parameters.AddNewParameter("WDPRCH", 77, "f");
            parameters.AddNewParameter("WDLPRES", 78, "f");
            parameters.AddNewParameter("WDPRES", 79, "f");
            parameters.AddNewParameter("TB_ADJ", 80, "f");
            parameters.AddNewParameter("DEPIMP_BSN", 81, "f");
            parameters.AddNewParameter("DDRAIN_BSN", 82, "f");
            parameters.AddNewParameter("TDRAIN_BSN", 83, "f");
            parameters.AddNewParameter("GDRAIN_BSN", 84, "f");
            parameters.AddNewParameter("CN_FROZ", 85, "f");
            parameters.AddNewParameter("DORM_HR", 86, "f");
            parameters.AddNewParameter("SMXCO", 87, "f");
            parameters.AddNewParameter("FIXCO", 88, "f");
            parameters.AddNewParameter("NFIXMX", 89, "f");
            parameters.AddNewParameter("ANION_EXCL_BSN", 90, "f");
            parameters.AddNewParameter("CH_ONCO_BSN", 91, "f");
            parameters.AddNewParameter("CH_OPCO_BSN", 92, "f");
            parameters.AddNewParameter("HLIFE_NGW_BSN", 93, "f");
            parameters.AddNewParameter("RCN_SUB_BSN", 94, "f");
            parameters.AddNewParameter("BC1_BSN", 95, "f");
            parameters.AddNewParameter("BC2_BSN", 96, "f");
            parameters.AddNewParameter("BC3_BSN", 97, "f");
            parameters.AddNewParameter("BC4_BSN", 98, "f");
            parameters.AddNewParameter("DECR_MIN", 99, "f");
            parameters.AddNewParameter("ICFAC", 100, "f");
            parameters.AddNewParameter("RSD_COVCO", 101, "f");
            parameters.AddNewParameter("VCRIT", 102, "f");
            parameters.AddNewParameter("CSWAT", 103, "i");
            parameters.AddNewParameter("RES_STLR_CO", 104, "f");
            parameters.AddNewParameter("BFLO_DIST", 105, "f");
            parameters.AddNewParameter("IUH", 106, "i");
            parameters.AddNewParameter("UHALPHA", 107, "f");
            parameters.AddNewParameter("EROS_SPL", 111, "f");
            parameters.AddNewParameter("RILL_MULT", 112, "f");
            parameters.AddNewParameter("EROS_EXPO", 113, "f");
            parameters.AddNewParameter("SUBD_CHSED", 114, "f");
            parameters.AddNewParameter("C_FACTOR", 115, "f");
            parameters.AddNewParameter("CH_D50", 116, "f");
            parameters.AddNewParameter("SIG_G", 117, "f");
            parameters.AddNewParameter("RE_BSN", 118, "f");
            parameters.AddNewParameter("SDRAIN_BSN", 119, "f");
            parameters.AddNewParameter("DRAIN_CO_BSN", 120, "f");
            parameters.AddNewParameter("PC_BSN", 121, "f");
            parameters.AddNewParameter("LATKSATF_BSN", 122, "f");
            parameters.AddNewParameter("ITDRN", 123, "i");
            parameters.AddNewParameter("IWTDN", 124, "i");
            parameters.AddNewParameter("SOL_P_MODEL", 125, "i");
            parameters.AddNewParameter("IABSTR", 126, "f");
            parameters.AddNewParameter("IATMODEP", 127, "i");

            if (TargetSWATVersion == SWATVersion.v2012)
            {
                parameters.AddNewParameter("R2ADJ_BSN", 128, "f");
                parameters.AddNewParameter("SSTMAXD_BSN", 129, "f");
                parameters.AddNewParameter("ISMAX", 130, "i");
                parameters.AddNewParameter("IROUTUNIT", 131, "i");
            }
            return parameters;
        }

    }
}
