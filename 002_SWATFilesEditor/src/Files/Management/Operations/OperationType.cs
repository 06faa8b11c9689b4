/*
 * Lists the kinds of management operation as int values numbered from zero in declaration order,
 * so EndOfYearRotationFlag is 0, Planting 1 and Burn 16.
 */
using System.Reflection;

namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a mangement operation e.g. Irrigation, Harvest and Kill, plant ,etc.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum OperationType : int
    {
        EndOfYearRotationFlag,
        Planting,
        Irrigation,
        FertilizerApplication,
        PesticideApplication,
        HarvestAndKill,
        Tillage,
        Harvest,
        Kill,
        Grazing,
        AutoIrrigation,
        AutoFertilization,
        StreetSweeping,
        ReleaseOrImpound,
        ContinuousFertilization,
        ContinuousPesticide,
        Burn,
        /// <summary>
        /// Null shares the value 0 with EndOfYearRotationFlag, so the two compare equal.
        /// </summary>
        Null = EndOfYearRotationFlag
    };
}
