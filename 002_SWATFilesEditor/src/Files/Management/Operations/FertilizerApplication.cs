namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a fertilizer application operation.
    /// </summary>
    public sealed class FertilizerApplication : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FertilizerApplication"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public FertilizerApplication(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // The integer slots at 25 and 29 are not mapped for this type. FRT_KG starts directly
            // at float column 32 (32–43), and FRT_SURFACE takes 45–50.
            this.Parameters.AddNewParameter("FERT_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("FRT_KG", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("FRT_SURFACE", lineNumber, 45, "f6.2");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.FertilizerApplication; }
        }


    }
}
