namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a continuous fertilization operation.
    /// </summary>
    public sealed class ContinuousFertilization : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContinuousFertilization"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public ContinuousFertilization(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Three integers at 20–23, 25–27 and 29–30, then CFRT_KG at 32–43. ContinuousPesticide
            // uses the same slots but orders its first two fields the other way.
            this.Parameters.AddNewParameter("FERT_DAYS", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("CFRT_ID", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("IFRT_FREQ", lineNumber, 29, "i2");
            this.Parameters.AddNewParameter("CFRT_KG", lineNumber, 32, "f12.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.ContinuousFertilization; }
        }
    }
}
