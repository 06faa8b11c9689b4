/*
 * Reads a contouring line, adding CONT_CN (f12.5 at column 36) and CONT_P (f6.2 at 49) to the
 * shared date and code fields, and reports its type as a constant.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class Contouring: MGTOperation
    {
        public Contouring(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("CONT_CN", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("CONT_P", lineNumber, 49, "f6.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.Contouring; }
        }
    }
}
