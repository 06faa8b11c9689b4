/*
 * Models a grassed waterway row with seven extra fields at offsets 20 to 77: GWATI in i4 format
 * and six float-format fields. It shares six of those offsets with GenericConservationPractice, so
 * the MGT_OP code decides what a position means.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class GrassWaterways : MGTOperation
    {
        public GrassWaterways(int lineNumber, IParameterDataSource dataSource)
            : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("GWATI", lineNumber, 20, "i4");
            Parameters.AddNewParameter("GWATN", lineNumber, 29, "f6.2");
            Parameters.AddNewParameter("GWATSPCON", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("GWATD", lineNumber, 49, "f6.2");
            Parameters.AddNewParameter("GWATW", lineNumber, 56, "f11.5");
            Parameters.AddNewParameter("GWATL", lineNumber, 68, "f8.2");
            Parameters.AddNewParameter("GWATS", lineNumber, 77, "f6.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.GrassWaterways; }
        }
    }
}
