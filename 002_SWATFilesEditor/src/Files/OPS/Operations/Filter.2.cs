/*
 * Models a filter row with four extra fields at offsets 20, 29, 36 and 49: FILTER_I in i4 format
 * and three float-format fields. Its type is a constant.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class Filter : MGTOperation
    {
        public Filter(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("FILTER_I", lineNumber, 20, "i4");
            Parameters.AddNewParameter("FILTER_RATIO", lineNumber, 29, "f6.2");
            Parameters.AddNewParameter("FILTER_CON", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("FILTER_CH", lineNumber, 49, "f6.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.Filter; }
        }
    }
}
