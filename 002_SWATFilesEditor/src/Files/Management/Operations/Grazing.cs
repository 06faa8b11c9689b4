namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a grazing operation.
    /// </summary>
    public sealed class Grazing : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Grazing"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Grazing(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // Two integers and three floats: GRZ_DAYS at 20–23, MANURE_ID at 25–27, BIO_EAT at
            // 32–43, BIO_TRMP at 45–50 and MANURE_KG at 52–62. The slot at 29 is left unmapped.
            this.Parameters.AddNewParameter("GRZ_DAYS", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("MANURE_ID", lineNumber, 25, "i3");
            this.Parameters.AddNewParameter("BIO_EAT", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("BIO_TRMP", lineNumber, 45, "f6.2");
            this.Parameters.AddNewParameter("MANURE_KG", lineNumber, 52, "f11.5");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.Grazing; }
        }

    }
}
