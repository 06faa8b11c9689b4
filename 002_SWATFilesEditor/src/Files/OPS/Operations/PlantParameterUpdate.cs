/*
 * Reads a plant parameter update line, adding an integer crop number at column 20 and two decimal
 * values at 36 and 49. Its type is a constant.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class PlantParameterUpdate : MGTOperation
    {
        public PlantParameterUpdate(int lineNumber, IParameterDataSource dataSource):base(lineNumber, dataSource)            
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
