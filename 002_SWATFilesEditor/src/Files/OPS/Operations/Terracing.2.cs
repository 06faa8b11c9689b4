/*
 * Models a terracing row with three float-format fields, TERR_P, TERR_CN and TERR_SL, at offsets
 * 36, 49 and 56; the fixed type makes GetParameter's errors name Terracing.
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
