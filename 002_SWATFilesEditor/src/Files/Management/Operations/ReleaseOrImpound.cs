namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a release or impound operations.
    /// </summary>
    public sealed class ReleaseOrImpound : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReleaseOrImpound"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public ReleaseOrImpound(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Adds a single field, IMP_TRIG, a four-wide integer at 20–23. Filters can use it or
            // the shared fields such as MONTH.
            this.Parameters.AddNewParameter("IMP_TRIG", lineNumber, 20, "i4");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.ReleaseOrImpound; }
        }

    }
}
