/*
 * Models a contouring row: besides the four shared fields, it reads CONT_CN and CONT_P, and it
 * reports its type as a constant instead of parsing MGT_OP.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class Contouring : MGTOperation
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
