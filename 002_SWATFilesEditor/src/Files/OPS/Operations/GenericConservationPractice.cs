/*
 * Reads a generic conservation practice line, adding seven fields after the shared date and code
 * fields, from an integer flag at column 20 to RO_BMP_BAC at 84. Its type is reported as a
 * constant, not read from the code column.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class GenericConservationPractice : MGTOperation
    {
        public GenericConservationPractice(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("RO_BMP_FLAG", lineNumber, 20, "i4");
            Parameters.AddNewParameter("RO_BMP_SED", lineNumber, 29, "f6.2");
            Parameters.AddNewParameter("RO_BMP_PP", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("RO_BMP_SP", lineNumber, 49, "f6.2");
            Parameters.AddNewParameter("RO_BMP_PN", lineNumber, 68, "f8.2");
            Parameters.AddNewParameter("RO_BMP_SN", lineNumber, 77, "f6.2");
            Parameters.AddNewParameter("RO_BMP_BAC", lineNumber, 84, "f5.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.GenericConservationPractice; }
        }

    }
}
