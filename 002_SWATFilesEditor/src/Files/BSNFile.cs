using SWATFilesEditor.Files;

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
        /// name: for example 0x11, 0x19, 0x23, 0x25, 0x27, 0x39, 0x40 and 0x6C to 0x6E.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();

            // The three-argument form gives the line and format only. "f" marks a float value and
            // "i" an integer one.
            parameters.AddNewParameter("SFTMP", 0x04, "f");
            parameters.AddNewParameter("SMTMP", 0x05, "f");
            parameters.AddNewParameter("SMFMX", 0x06, "f");
            parameters.AddNewParameter("SMFMN", 0x07, "f");
            parameters.AddNewParameter("TIMP", 0x08, "f");
            parameters.AddNewParameter("SNOCOVMX", 0x09, "f");
            parameters.AddNewParameter("SNO50COV", 0x0A, "f");
            parameters.AddNewParameter("IPET", 0x0B, "i");
            // This is the only text parameter here and the only one given an explicit column: it
            // starts at column 1 and is 13 characters wide ("a13").
            parameters.AddNewParameter("PETFILE", 0x0C, 0x1, "a13");
            parameters.AddNewParameter("ESCO", 0x0D, "f");
            parameters.AddNewParameter("EPCO", 0x0E, "f");
            parameters.AddNewParameter("EVLAI", 0x0F, "f");
            parameters.AddNewParameter("FFCB", 0x10, "f");
            parameters.AddNewParameter("IEVENT", 0x12, "i");
            parameters.AddNewParameter("ICRK", 0x13, "i");
            parameters.AddNewParameter("SURLAG", 0x14, "f");
            parameters.AddNewParameter("ADJ_PKR", 0x15, "f");
            parameters.AddNewParameter(TargetSWATVersion == SWATVersion.v2012 ? "PRF_BSN" : "PRF", 0x16, "f");
            parameters.AddNewParameter("SPCON", 0x17, "f");
            parameters.AddNewParameter("SPEXP", 0x18, "f");
            parameters.AddNewParameter("RCN", 0x1A, "f");
            parameters.AddNewParameter("CMN", 0x1B, "f");
            parameters.AddNewParameter("N_UPDIS", 0x1C, "f");
            parameters.AddNewParameter("P_UPDIS", 0x1D, "f");
            parameters.AddNewParameter("NPERCO", 0x1E, "f");
            parameters.AddNewParameter("PPERCO", 0x1F, "f");
            parameters.AddNewParameter("PHOSKD", 0x20, "f");
            parameters.AddNewParameter("PSP", 0x21, "f");
            parameters.AddNewParameter("RSDCO", 0x22, "f");
            parameters.AddNewParameter("PERCOP", 0x24, "f");
            parameters.AddNewParameter("ISUBWQ", 0x26, "i");
            parameters.AddNewParameter("WDPQ", 0x28, "f");
            parameters.AddNewParameter("WGPQ", 0x29, "f");
            parameters.AddNewParameter("WDLPQ", 0x2A, "f");
            parameters.AddNewParameter("WGLPQ", 0x2B, "f");
            parameters.AddNewParameter("WDPS", 0x2C, "f");
            parameters.AddNewParameter("WGPS", 0x2D, "f");
            parameters.AddNewParameter("WDLPS", 0x2E, "f");
            parameters.AddNewParameter("WGLPS", 0x2F, "f");
            parameters.AddNewParameter("BACTKDQ", 0x30, "f");
            parameters.AddNewParameter("THBACT", 0x31, "f");
            parameters.AddNewParameter("WOF_P", 0x32, "f");
            parameters.AddNewParameter("WOF_LP", 0x33, "f");
            parameters.AddNewParameter("WDPF", 0x34, "f");
            parameters.AddNewParameter("WGPF", 0x35, "f");
            parameters.AddNewParameter("WDLPF", 0x36, "f");
            parameters.AddNewParameter("WGLPF", 0x37, "f");
            parameters.AddNewParameter("ISED_DET", 0x38, "i");
            parameters.AddNewParameter("IRTE", 0x3A, "i");
            parameters.AddNewParameter("MSK_CO1", 0x3B, "f");
            parameters.AddNewParameter("MSK_CO2", 0x3C, "f");
            parameters.AddNewParameter("MSK_X", 0x3D, "f");
            parameters.AddNewParameter("IDEG", 0x3E, "i");
            parameters.AddNewParameter("IWQ", 0x3F, "i");
            parameters.AddNewParameter("TRNSRCH", 0x41, "f");
            parameters.AddNewParameter("EVRCH", 0x42, "f");
            parameters.AddNewParameter("IRTPEST", 0x43, "i");
            parameters.AddNewParameter("ICN", 0x44, "i");
            parameters.AddNewParameter("CNCOEF", 0x45, "f");
            parameters.AddNewParameter("CDN", 0x46, "f");
            parameters.AddNewParameter("SDNCO", 0x47, "f");
            parameters.AddNewParameter("BACT_SWF", 0x48, "f");
            parameters.AddNewParameter("BACTMX", 0x49, "f");
            parameters.AddNewParameter("BACTMINLP", 0x4A, "f");
            parameters.AddNewParameter("BACTMINP", 0x4B, "f");
            parameters.AddNewParameter("WDLPRCH", 0x4C, "f");
            parameters.AddNewParameter("WDPRCH", 0x4D, "f");
            parameters.AddNewParameter("WDLPRES", 0x4E, "f");
            parameters.AddNewParameter("WDPRES", 0x4F, "f");
            parameters.AddNewParameter("TB_ADJ", 0x50, "f");
            parameters.AddNewParameter("DEPIMP_BSN", 0x51, "f");
            parameters.AddNewParameter("DDRAIN_BSN", 0x52, "f");
            parameters.AddNewParameter("TDRAIN_BSN", 0x53, "f");
            parameters.AddNewParameter("GDRAIN_BSN", 0x54, "f");
            parameters.AddNewParameter("CN_FROZ", 0x55, "f");
            parameters.AddNewParameter("DORM_HR", 0x56, "f");
            parameters.AddNewParameter("SMXCO", 0x57, "f");
            parameters.AddNewParameter("FIXCO", 0x58, "f");
            parameters.AddNewParameter("NFIXMX", 0x59, "f");
            parameters.AddNewParameter("ANION_EXCL_BSN", 0x5A, "f");
            parameters.AddNewParameter("CH_ONCO_BSN", 0x5B, "f");
            parameters.AddNewParameter("CH_OPCO_BSN", 0x5C, "f");
            parameters.AddNewParameter("HLIFE_NGW_BSN", 0x5D, "f");
            parameters.AddNewParameter("RCN_SUB_BSN", 0x5E, "f");
            parameters.AddNewParameter("BC1_BSN", 0x5F, "f");
            parameters.AddNewParameter("BC2_BSN", 0x60, "f");
            parameters.AddNewParameter("BC3_BSN", 0x61, "f");
            parameters.AddNewParameter("BC4_BSN", 0x62, "f");
            parameters.AddNewParameter("DECR_MIN", 0x63, "f");
            parameters.AddNewParameter("ICFAC", 0x64, "f");
            parameters.AddNewParameter("RSD_COVCO", 0x65, "f");
            parameters.AddNewParameter("VCRIT", 0x66, "f");
            parameters.AddNewParameter("CSWAT", 0x67, "i");
            parameters.AddNewParameter("RES_STLR_CO", 0x68, "f");
            parameters.AddNewParameter("BFLO_DIST", 0x69, "f");
            parameters.AddNewParameter("IUH", 0x6A, "i");
            parameters.AddNewParameter("UHALPHA", 0x6B, "f");
            parameters.AddNewParameter("EROS_SPL", 0x6F, "f");
            parameters.AddNewParameter("RILL_MULT", 0x70, "f");
            parameters.AddNewParameter("EROS_EXPO", 0x71, "f");
            parameters.AddNewParameter("SUBD_CHSED", 0x72, "f");
            parameters.AddNewParameter("C_FACTOR", 0x73, "f");
            parameters.AddNewParameter("CH_D50", 0x74, "f");
            parameters.AddNewParameter("SIG_G", 0x75, "f");
            parameters.AddNewParameter("RE_BSN", 0x76, "f");
            parameters.AddNewParameter("SDRAIN_BSN", 0x77, "f");
            parameters.AddNewParameter("DRAIN_CO_BSN", 0x78, "f");
            parameters.AddNewParameter("PC_BSN", 0x79, "f");
            parameters.AddNewParameter("LATKSATF_BSN", 0x7A, "f");
            parameters.AddNewParameter("ITDRN", 0x7B, "i");
            parameters.AddNewParameter("IWTDN", 0x7C, "i");
            parameters.AddNewParameter("SOL_P_MODEL", 0x7D, "i");
            parameters.AddNewParameter("IABSTR", 0x7E, "f");
            parameters.AddNewParameter("IATMODEP", 0x7F, "i");

            if (TargetSWATVersion == SWATVersion.v2012)
            {
                parameters.AddNewParameter("R2ADJ_BSN", 0x80, "f");
                parameters.AddNewParameter("SSTMAXD_BSN", 0x81, "f");
                parameters.AddNewParameter("ISMAX", 0x82, "i");
                parameters.AddNewParameter("IROUTUNIT", 0x83, "i");
            }
            return parameters;
        }

    }
}
