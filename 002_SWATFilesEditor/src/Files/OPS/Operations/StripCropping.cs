/*
 * Reads a strip cropping line, adding four decimal fields at columns 36, 49, 56 and 68, the same
 * columns Terracing and TileDrainage use. Its type is a constant.
 */
namespace SWATFilesEditor.Files.OPS.Operations
{
    public sealed class StripCropping : MGTOperation
    {
        public StripCropping(int lineNumber, IParameterDataSource dataSource):base(lineNumber, dataSource)
        {            
            Parameters.AddNewParameter("STRIP_N", lineNumber, 36, "f12.5");
            Parameters.AddNewParameter("STRIP_CN", lineNumber, 49, "f6.2");
            Parameters.AddNewParameter("STRIP_C", lineNumber, 56, "f11.5");
            Parameters.AddNewParameter("STRIP_P", lineNumber, 68, "f8.2");
        }

        public override OperationType OperationType
        {
            get { return OperationType.StripCropping; }
        }

    }
}
