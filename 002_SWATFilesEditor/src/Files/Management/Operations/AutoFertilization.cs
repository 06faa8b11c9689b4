namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents an auto fertilization operation.
    /// </summary>
    public sealed class AutoFertilization : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoFertilization"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public AutoFertilization(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Skips the integer slots at 25 and 29. The floats run from 32 to 74, and AFRT_SURFACE
            // at 69–74 is the same slot Planting uses for BIO_TARG.
            this.Parameters.AddNewParameter("AFERT_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("AUTO_NSTRS", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("AUTO_NAPP", lineNumber, 45, "f6.2");
            this.Parameters.AddNewParameter("AUTO_NYR", lineNumber, 52, "f11.5");
            this.Parameters.AddNewParameter("AUTO_EFF", lineNumber, 64, "f4.2");
            this.Parameters.AddNewParameter("AFRT_SURFACE", lineNumber, 69, "f6.2");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.AutoFertilization; }
        }


    }
}
