/*
 * Codes stored in MGT_OP: EndOfOperationsFileFlag is 0 and ends the scan in GetOperations, and the
 * ten practices follow as 1 through 10.
 */
using System.Reflection;

namespace SWATFilesEditor.Files.OPS.Operations
{
    [Obfuscation(Exclude = true)]
    public enum OperationType
    {
        EndOfOperationsFileFlag,

        Terracing,
        TileDrainage,
        Contouring,
        Filter,
        StripCropping,
        Fire,
        GrassWaterways,
        PlantParameterUpdate,
        ResidueManagment,
        GenericConservationPractice

    }
}
