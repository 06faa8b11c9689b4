/*
 * Reads a tile drainage line, adding DRAIN_D, DRAIN_T, DRAIN_G and DRAIN_IDEP at columns 36, 49,
 * 56 and 68. Its type is fixed rather than parsed from the line.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class TileDrainage : MGTOperation
    {
        public TileDrainage(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("DRAIN_D", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("DRAIN_T", lineNumber, 49, "f6.2");
            Parameters.AddNewParameter("DRAIN_G", lineNumber, 56, "f11.5");
            Parameters.AddNewParameter("DRAIN_IDEP", lineNumber, 68, "f8.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.TileDrainage; }
        }
    }
}
