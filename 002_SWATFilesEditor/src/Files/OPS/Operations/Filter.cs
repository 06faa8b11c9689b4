/*
 * Reads a filter strip line, adding an integer flag at column 20 and three decimal fields at 29,
 * 36 and 49 to the shared date and code fields.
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

        /// <summary>
        /// The type is fixed, whatever the code column holds.
        /// </summary>
        public override OperationType OperationType
        {
            get
            {
                return OperationType.Filter;
            }
        }
    }
}
