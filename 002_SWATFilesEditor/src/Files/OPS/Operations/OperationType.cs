using System.Reflection;

namespace SWATFilesEditor.Files.OPS.Operations
{
    /// <summary>
    /// Members count up from 0, so GenericConservationPractice is 10. Inserting members shifts
    /// every later code.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum OperationType : int
    {
        /// <summary>
        /// No operation exists in the specified year or number of years
        /// </summary>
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
        GenericConservationPractice,
        None = EndOfOperationsFileFlag
    }
}
