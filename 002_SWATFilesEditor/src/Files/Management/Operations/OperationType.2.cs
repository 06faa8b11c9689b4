/*
 * Numeric codes for management operations; members take implicit values 0 through 16 in
 * declaration order, so their trailing comments stay true only while nothing is inserted or
 * reordered.
 */
using System.Reflection;

namespace SWATFilesEditor.Files.Management.Operations
{
    [Obfuscation(Exclude = true)]
    public enum OperationType 
    {
        EndOfYearRotationFlag,//0

        Planting,//1

        Irrigation,//2

        FertilizerApplication,//3

        PesticideApplication,//4

        HarvestAndKill,//5

        Tillage,//6

        Harvest,//7

        Kill,//8

        Grazing,//9

        AutoIrrigation,//10

        AutoFertilization,//11

        StreetSweeping,//12

        ReleaseOrImpound,//13

        ContinuousFertilization,//14

        ContinuousPesticide,//15
        Burn //16
    }
}
