/*
 * Reads a residue management line, adding an integer flag at column 20 and an f12.5 value at 36.
 * The type is fixed, not read from the code column.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class ResidueManagment : MGTOperation
    {
        public ResidueManagment(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)

        {
            Parameters.AddNewParameter("SO_RES_FLAG", lineNumber, 20, "i4");
            Parameters.AddNewParameter("SO_RES", lineNumber, 36, "f12.5");
        }

        public override OperationType OperationType
        {
            get { return OperationType.ResidueManagment; }
        }
    }
}
