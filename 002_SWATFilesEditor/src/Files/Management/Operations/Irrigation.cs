namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a irrigation operation.
    /// </summary>
    public sealed class Irrigation : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Irrigation"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Irrigation(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // No field is mapped at 20–23 for this type. IRR_SC takes 25–27 and IRR_NO 29–30, then
            // the float slots run from 32 to 67.
            this.Parameters.AddNewParameter("IRR_SC", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("IRR_NO", lineNumber, 29, "i2");
            this.Parameters.AddNewParameter("IRR_AMT", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("IRR_SALT", lineNumber, 45, "f6.2");
            this.Parameters.AddNewParameter("IRR_EFM", lineNumber, 52, "f11.5");
            this.Parameters.AddNewParameter("IRR_SQ", lineNumber, 64, "f4.2");

        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.Irrigation; }
        }

    }
}
