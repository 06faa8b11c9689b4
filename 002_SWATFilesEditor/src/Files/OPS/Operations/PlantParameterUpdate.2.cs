/*
 * Models a plant parameter update row: CROPNO_UPD at offset 20 in i4 format, then HI_UPD and
 * LAIMX_UPD as floats at 36 and 49. Its type is fixed as a constant.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class PlantParameterUpdate : MGTOperation
    {
        public PlantParameterUpdate(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("CROPNO_UPD", lineNumber, 20, "i4");
            Parameters.AddNewParameter("HI_UPD", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("LAIMX_UPD", lineNumber, 49, "f6.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.PlantParameterUpdate; }
        }
    }
}
