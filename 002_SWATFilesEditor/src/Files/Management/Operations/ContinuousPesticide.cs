namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a continuous pesticide application operation.
    /// </summary>
    public sealed class ContinuousPesticide : MgtOperation
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ContinuousPesticide"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public ContinuousPesticide(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Here the id comes first (20–23) and the day count second (25–27), the reverse of
            // ContinuousFertilization.
            this.Parameters.AddNewParameter("CPST_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("PEST_DAYS", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("IPEST_FREQ", lineNumber, 29, "i2");
            this.Parameters.AddNewParameter("CPST_KG", lineNumber, 32, "f12.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.ContinuousPesticide; }
        }

    }
}
