namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a burn operation.
    /// </summary>
    public sealed class Burn : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Burn"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Burn(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // One float, BURN_FRLB, at 32–43 (f12.5). No integer slots are mapped for this type.
            this.Parameters.AddNewParameter("BURN_FRLB", lineNumber, 32, "f12.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.Burn; }
        }


    }
}
