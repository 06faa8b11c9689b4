namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a pesticide application operation
    /// </summary>
    public sealed class PesticideApplication : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PesticideApplication"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public PesticideApplication(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Same slots as FertilizerApplication: an id at 20–23 and floats at 32–43 and 45–50.
            // Here the format codes are written in upper case.
            this.Parameters.AddNewParameter("PEST_ID", lineNumber, 20, "I4");
            this.Parameters.AddNewParameter("PST_KG", lineNumber, 32, "F12.5");
            this.Parameters.AddNewParameter("PST_DEP", lineNumber, 45, "F6.2");

        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.PesticideApplication; }
        }
    }
}
