/*
 * Reads a grassed waterway line, adding GWATI as an integer at column 20 and six decimal fields
 * from column 29 to 77 to the shared date and code fields.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class GrassWaterways : MGTOperation
    {
        public GrassWaterways(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {            
            Parameters.AddNewParameter("GWATI", lineNumber, 20, "i4");
            Parameters.AddNewParameter("GWATN", lineNumber, 29, "f6.2");
            Parameters.AddNewParameter("GWATSPCON", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("GWATD", lineNumber, 49, "f6.2");
            // GWATW's f11.5 field starts at 56 and ends at 66, leaving column 67 free before GWATL
            // at 68.
            Parameters.AddNewParameter("GWATW", lineNumber, 56, "f11.5");
            Parameters.AddNewParameter("GWATL", lineNumber, 68, "f8.2");
            Parameters.AddNewParameter("GWATS", lineNumber, 77, "f6.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.GrassWaterways;
            }
        }
    }
}
