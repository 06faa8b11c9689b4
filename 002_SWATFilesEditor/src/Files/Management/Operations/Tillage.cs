namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a tillage operation.
    /// </summary>
    public sealed class Tillage : MgtOperation
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Tillage"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Tillage(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // TILL_ID shares columns 20–23 with PLANT_ID and FERT_ID. CNOP here is the f12.5 field
            // at 32–43, not Planting's field at 76–80.
            this.Parameters.AddNewParameter("TILL_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("CNOP", lineNumber, 32, "f12.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        { get { return OperationType.Tillage; } }


    }
}
