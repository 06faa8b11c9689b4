namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents the harvest and kill operation.
    /// </summary>
    public sealed class HarvestAndKill : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HarvestAndKill"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public HarvestAndKill(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Only CNOP is added, as f12.5 at column 32, whereas Planting puts CNOP at column 76
            // with f5.2. A filter on CNOP is resolved per type.
            this.Parameters.AddNewParameter("CNOP", lineNumber, 32, "F12.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.HarvestAndKill; }
        }
    }
}
