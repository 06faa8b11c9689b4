namespace SWATFilesEditor.Files.OPS.Operations
{
    /// <summary>
    /// Fields start at columns 20, 29, 36, 49, 68, 77 and 84. Column 56 is skipped, and the last
    /// field is 5 wide (f5.2).
    /// </summary>
    public sealed class GenericConservationPractice : MGTOperation
    {
        public GenericConservationPractice(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("RO_BMP_FLAG", lineNumber, 0x14, "i4");
            Parameters.AddNewParameter("RO_BMP_SED", lineNumber, 0x1D, "f6.2");
            Parameters.AddNewParameter("RO_BMP_PP", lineNumber, 0x24, "f12.5");
            Parameters.AddNewParameter("RO_BMP_SP", lineNumber, 0x31, "f6.2");
            Parameters.AddNewParameter("RO_BMP_PN", lineNumber, 0x44, "f8.2");
            Parameters.AddNewParameter("RO_BMP_SN", lineNumber, 0x4D, "f6.2");
            Parameters.AddNewParameter("RO_BMP_BAC", lineNumber, 0x54, "f5.2");
        }

        public override OperationType OperationType
        {
            get { return Files.OPS.Operations.OperationType.GenericConservationPractice; }
        }

    }
}
