/*
 * Reads a terracing line, adding three decimal fields at columns 36, 49 and 56 to the shared
 * fields. It reports Terracing whatever the code column holds.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class Terracing : MGTOperation
    {
        public Terracing(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("TERR_P", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("TERR_CN", lineNumber, 49, "f6.2");
            Parameters.AddNewParameter("TERR_SL", lineNumber, 56, "f11.5");
        }

        public override OperationType OperationType
        {
            get { return OperationType.Terracing; }
        }

    }
}
