namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a harvest operation.
    /// </summary>
    public sealed class Harvest : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Harvest"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Harvest(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Nothing is mapped at 20–23 for this type. IHV_GBM is the three-wide integer at
            // 25–27, followed by floats at 32–43 and 45–50.
            this.Parameters.AddNewParameter("IHV_GBM", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("HARVEFF", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("HI_OVR", lineNumber, 45, "f6.2");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.Harvest; }
        }
    }
}
