namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents an auto irrigation operation.
    /// </summary>
    public sealed class AutoIrrigation : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoIrrigation"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public AutoIrrigation(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Fills all seven slots from 20 to 67: integers at 20–23, 25–27 and 29–30, then four
            // floats ending with IRR_ASQ at 64–67. These are the same float columns Irrigation
            // uses, under different names.
            this.Parameters.AddNewParameter("WSTRS_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("IRR_SCA", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("IRR_NOA", lineNumber, 29, "i2");
            this.Parameters.AddNewParameter("AUTO_WSTRS", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("IRR_EFF", lineNumber, 45, "f6.2");
            this.Parameters.AddNewParameter("IRR_MX", lineNumber, 52, "f11.5");
            this.Parameters.AddNewParameter("IRR_ASQ", lineNumber, 64, "f4.2");

        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.AutoIrrigation; }
        }


    }
}
