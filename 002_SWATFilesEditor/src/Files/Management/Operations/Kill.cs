namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Kill the specified crop in the cell this operation executes.
    /// No parameters are required.
    /// </summary>
    public sealed class Kill : MgtOperation
    {
        public Kill(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
        }

        public override OperationType OperationType
        {
            // Fixed value, so the reported type never depends on the line or its data source.
            get { return OperationType.Kill; }
        }
    }
}
