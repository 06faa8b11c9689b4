namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents an street sweeping operation.
    /// </summary>
    public sealed class StreetSweeping : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StreetSweeping"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public StreetSweeping(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // No integer fields are mapped for this type. SWEEPEFF and FR_CURB take the first two
            // float slots, 32–43 and 45–50.
            this.Parameters.AddNewParameter("SWEEPEFF", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("FR_CURB", lineNumber, 45, "f6.2");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.StreetSweeping; }
        }
    }
}
