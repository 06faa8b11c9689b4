namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a planting operation.
    /// </summary>
    public sealed class Planting : MgtOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Planting"/> class.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public Planting(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            // PLANT_ID fills columns 20–23, and each following field starts at start + width + 1,
            // ending with CNOP at 76–80. Tillage and HarvestAndKill place CNOP at column 32, so
            // the same name maps to different columns per type.
            this.Parameters.AddNewParameter("PLANT_ID", lineNumber, 20, "i4");
            this.Parameters.AddNewParameter("CURYR_MAT", lineNumber, 29, "i2");
            this.Parameters.AddNewParameter("HEAT_UNITS", lineNumber, 32, "f12.5");
            this.Parameters.AddNewParameter("LAI_INIT", lineNumber, 45, "f6.2");
            this.Parameters.AddNewParameter("BIO_INIT", lineNumber, 52, "f11.5");
            this.Parameters.AddNewParameter("HI_TARG", lineNumber, 64, "f4.2");
            this.Parameters.AddNewParameter("BIO_TARG", lineNumber, 69, "f6.2");
            this.Parameters.AddNewParameter("CNOP", lineNumber, 76, "f5.2");
        }

        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public override OperationType OperationType
        {
            get { return OperationType.Planting; }
        }
    }
}
