/*
 * Models a fire row, which adds only FIRE_CN at offset 36 to the shared fields and reports its
 * type as a constant.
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
