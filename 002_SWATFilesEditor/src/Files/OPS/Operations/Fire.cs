/*
 * Reads a fire line, adding only FIRE_CN at column 36 to the shared date and code fields. Its type
 * is fixed rather than parsed.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class Fire : MGTOperation
    {
        public Fire(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("FIRE_CN", lineNumber, 36, "f12.5");
        }

        public override OperationType OperationType
        {
            get { return OperationType.Fire; }
        }
    }
}
