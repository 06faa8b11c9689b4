using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files.Management.Operations
{
    public abstract class MgtOperation
    {
        public abstract OperationType OperationType { get; }

        /// <summary>
        /// Created in the constructor and reachable only through Parameters, which has no setter.
        /// Subclasses add to it after the base constructor has run.
        /// </summary>
        private ParameterDictionary parameters;

        public ParameterDictionary Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Every parameter of one operation shares the line number given here; only the column and
        /// format differ.
        /// </summary>
        public MgtOperation(int lineNumber, IParameterDataSource dataSource)
        {
            parameters = new ParameterDictionary(dataSource);
            // Each start column is the previous start plus the number after the type letter plus
            // one. MONTH at 2 with i2 leads to DAY at 5, and HUSC at 8 with f8.3 leads to 17 (8 +
            // 8 + 1), where MGT_OP sits.
            Parameters.AddNewParameter("MONTH",lineNumber,2,"i2");
            Parameters.AddNewParameter("DAY", lineNumber, 5, "i2");
            Parameters.AddNewParameter("HUSC", lineNumber, 8, "f8.3");
            Parameters.AddNewParameter("MGT_OP", lineNumber, 17, "i2");
        }

        public static MgtOperation CreateOperation(int lineNumber, IParameterDataSource dataSource)
        {
            // A standalone Parameter reads column 17 because no operation, and so no dictionary,
            // exists yet. The parsed number is cast to OperationType.
            OperationType type = (OperationType)int.Parse(new Parameter(dataSource, lineNumber, 17, "i2").Value);
            // The cases cover the same sixteen types as CreateMockOperation. A code with no case,
            // OperationType.Null included, returns null.
            switch (type)
            {
                case OperationType.AutoFertilization:
                    return new AutoFertilization(lineNumber, dataSource);

                case OperationType.AutoIrrigation:
                    return new AutoIrrigation(lineNumber, dataSource);
                case OperationType.ContinuousFertilization:
                    return new ContinuousFertilization(lineNumber, dataSource);
                case OperationType.FertilizerApplication:
                    return new FertilizerApplication(lineNumber, dataSource);
                case OperationType.Grazing:
                    return new Grazing(lineNumber, dataSource);
                case OperationType.Harvest:
                    return new Harvest(lineNumber, dataSource);
                case OperationType.HarvestAndKill:
                    return new HarvestAndKill(lineNumber, dataSource);
                case OperationType.Irrigation:
                    return new Irrigation(lineNumber, dataSource);
                case OperationType.Kill:
                    return new Kill(lineNumber, dataSource);

                case OperationType.PesticideApplication:
                    return new PesticideApplication(lineNumber, dataSource);
                case OperationType.Planting:
                    return new Planting(lineNumber, dataSource);
                case OperationType.ReleaseOrImpound:
                    return new ReleaseOrImpound(lineNumber, dataSource);
                case OperationType.StreetSweeping:
                    return new StreetSweeping(lineNumber, dataSource);
                case OperationType.Tillage:
                    return new Tillage(lineNumber, dataSource);
                case OperationType.ContinuousPesticide:
                    return new ContinuousPesticide(lineNumber, dataSource);
                case OperationType.Burn:
                    return new Burn(lineNumber, dataSource);
                default:
                    return null;

            }

        }

        /// <summary>
        /// Called by MgtFile.CreateMockOperationsParameters to list each type's fields without
        /// reading any file.
        /// </summary>
        public static MgtOperation CreateMockOperation(OperationType operationType)
        {
            switch (operationType)
            {
                case OperationType.AutoFertilization:
                    return new AutoFertilization(0, null);
                case OperationType.AutoIrrigation:
                    return new AutoIrrigation(0, null);
                case OperationType.Burn:
                    return new Burn(0, null);
                case OperationType.ContinuousFertilization:
                    return new ContinuousFertilization(0, null);
                case OperationType.ContinuousPesticide:
                    return new ContinuousPesticide(0, null);
                case OperationType.FertilizerApplication:
                    return new FertilizerApplication(0, null);
                case OperationType.Grazing:
                    return new Grazing(0, null);
                case OperationType.Harvest:
                    return new Harvest(0, null);
                case OperationType.HarvestAndKill:
                    return new HarvestAndKill(0, null);
                case OperationType.Irrigation:
                    return new Irrigation(0, null);
                case OperationType.Kill:
                    return new Kill(0, null);
                case OperationType.PesticideApplication:
                    return new PesticideApplication(0, null);
                case OperationType.Planting:
                    return new Planting(0, null);
                case OperationType.ReleaseOrImpound:
                    return new ReleaseOrImpound(0, null);
                case OperationType.StreetSweeping:
                    return new StreetSweeping(0, null);
                case OperationType.Tillage:
                    return new Tillage(0, null);
                // Unlike CreateOperation, a type with no case throws instead of returning null.
                // Callers that enumerate every enum value must skip Null and any other value
                // without a case.
                default:
                    throw new ArgumentOutOfRangeException("Operation Type", operationType, "");
            }
        }

        /// <summary>
        /// Wraps the dictionary lookup, so a missing name reported as KeyNotFoundException becomes
        /// an error naming both the parameter and this operation's type.
        /// </summary>
        public Parameter GetParameter(string parameterName)
        {
            try
            {
                return Parameters[parameterName];
            }
            catch (KeyNotFoundException)
            {
                throw new Exception(string.Format("Parameter \"{0}\" not found in \"{1}\" operation!",
                                                                parameterName,
                                                                OperationType.ToString()));
            }
        }

    }

    #region Operation Types

      /// <summary>
    /// Planting
    /// </summary>
    public sealed class Planting : MgtOperation
    {
        /// <summary>
        /// Planting registers eight fields, more than any other type. They run from PLANT_ID at 20
        /// (i4) to CNOP at 76 (f5.2), each start following the same width-plus-one step as the base
        /// fields.
        /// </summary>
        public Planting(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            // This PLANT_ID is the row's value. The MgtFile header also defines PLANT_ID, and
            // GetParameters picks the row one only when the request has a category.
            Parameters.AddNewParameter("PLANT_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("CURYR_MAT", lineNumber, 29, "i2");
            Parameters.AddNewParameter("HEAT_UNITS", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("LAI_INIT", lineNumber, 45, "f6.2");
            Parameters.AddNewParameter("BIO_INIT", lineNumber, 52, "f11.5");
            Parameters.AddNewParameter("HI_TARG", lineNumber, 64, "f4.2");
            Parameters.AddNewParameter("BIO_TARG", lineNumber, 69, "f6.2");
            Parameters.AddNewParameter("CNOP", lineNumber, 76, "f5.2");
        }
        /// <summary>
        /// Each subclass returns the constant matching its class, and GetParameter puts it into its
        /// error text.
        /// </summary>
        public override OperationType OperationType
        {
            get
            {
                return OperationType.Planting;
            }
        }
    }

    /// <summary>
    /// Irrigation Operation
    /// </summary>
    public sealed class Irrigation : MgtOperation
    {
        /// <summary>
        /// Irrigation defines no field at column 20 and starts at 25 with IRR_SC (i3), then IRR_NO
        /// at 29. From column 32 on, its four floats use the same columns and formats as Planting.
        /// </summary>
        public Irrigation(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("IRR_SC", lineNumber, 25, "i3");
            Parameters.AddNewParameter("IRR_NO", lineNumber, 29, "i2");
            Parameters.AddNewParameter("IRR_AMT", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("IRR_SALT", lineNumber, 45, "f6.2");
            Parameters.AddNewParameter("IRR_EFM", lineNumber, 52, "f11.5");
            Parameters.AddNewParameter("IRR_SQ", lineNumber, 64, "f4.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.Irrigation;
            }
        }
    }

    /// <summary>
    /// Fertilizer Application Opertaion
    /// </summary>
    public sealed class FertilizerApplication : MgtOperation
    {
        /// <summary>
        /// Only FERT_ID at 20, FRT_KG at 32 and FRT_SURFACE at 45 are added; columns 25 and 29 are
        /// not mapped for this type.
        /// </summary>
        public FertilizerApplication(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("FERT_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("FRT_KG", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("FRT_SURFACE", lineNumber, 45, "f6.2");
        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.FertilizerApplication;
            }
        }

    }

    /// <summary>
    /// Pesticide Application Opertaion
    /// </summary>
    public sealed class PesticideApplication : MgtOperation
    {
        /// <summary>
        /// Same columns as FertilizerApplication (20, 32 and 45), with the format strings written
        /// as I4, F12.5 and F6.2.
        /// </summary>
        public PesticideApplication(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("PEST_ID", lineNumber, 20, "I4");
            Parameters.AddNewParameter("PST_KG", lineNumber, 32, "F12.5");
            Parameters.AddNewParameter("PST_DEP", lineNumber, 45, "F6.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.PesticideApplication;
            }
        }

    }

    /// <summary>
    /// HarvestAndKill Operation
    /// </summary>
    public sealed class HarvestAndKill : MgtOperation
    {
        /// <summary>
        /// One field beyond the shared four: CNOP at column 32. Planting puts CNOP at column 76, so
        /// the same name sits at different columns depending on the type.
        /// </summary>
        public HarvestAndKill(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("CNOP", lineNumber, 32, "F12.5");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.HarvestAndKill;
            }
        }

    }

    /// <summary>
    /// Tillage Opertaion
    /// </summary>
    public sealed class Tillage : MgtOperation
    {
        /// <summary>
        /// TILL_ID at column 20 and CNOP at 32, the same column HarvestAndKill uses for CNOP.
        /// </summary>
        public Tillage(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("TILL_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("CNOP", lineNumber, 32, "f12.5");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.Tillage;
            }
        }

    }

    /// <summary>
    /// Harvest Operation
    /// </summary>
    public sealed class Harvest : MgtOperation
    {
        /// <summary>
        /// Like Irrigation, Harvest starts at column 25 (IHV_GBM, i3), then places HARVEFF at 32
        /// and HI_OVR at 45.
        /// </summary>
        public Harvest(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("IHV_GBM", lineNumber, 25, "i3");
            Parameters.AddNewParameter("HARVEFF", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("HI_OVR", lineNumber, 45, "f6.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.Harvest;
            }
        }

    }

    /// <summary>
    /// Kill Operation
    /// </summary>
    public sealed class Kill : MgtOperation
    {
        /// <summary>
        /// Kill adds nothing, so a Kill row exposes only MONTH, DAY, HUSC and MGT_OP, and any other
        /// name is not found in its dictionary.
        /// </summary>
        public Kill(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource) { }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.Kill;
            }
        }
    }

    /// <summary>
    /// Grazing Operation
    /// </summary>
    public sealed class Grazing : MgtOperation
    {
        /// <summary>
        /// Grazing uses columns 20, 25, 32, 45 and 52 and skips 29. GRZ_DAYS and MANURE_ID have i
        /// formats; the other three have f formats.
        /// </summary>
        public Grazing(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("GRZ_DAYS", lineNumber, 20, "i4");
            Parameters.AddNewParameter("MANURE_ID", lineNumber, 25, "i3");
            Parameters.AddNewParameter("BIO_EAT", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("BIO_TRMP", lineNumber, 45, "f6.2");
            Parameters.AddNewParameter("MANURE_KG", lineNumber, 52, "f11.5");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.Grazing;
            }
        }
    }

    /// <summary>
    /// AutoIrrigation Operation
    /// </summary>
    public sealed class AutoIrrigation : MgtOperation
    {
        /// <summary>
        /// AutoIrrigation follows the Irrigation layout from 25 to 64 and adds WSTRS_ID at 20.
        /// IRR_SCA and IRR_NOA sit where Irrigation keeps IRR_SC and IRR_NO.
        /// </summary>
        public AutoIrrigation(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("WSTRS_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("IRR_SCA", lineNumber, 25, "i3");
            Parameters.AddNewParameter("IRR_NOA", lineNumber, 29, "i2");
            Parameters.AddNewParameter("AUTO_WSTRS", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("IRR_EFF", lineNumber, 45, "f6.2");
            Parameters.AddNewParameter("IRR_MX", lineNumber, 52, "f11.5");
            Parameters.AddNewParameter("IRR_ASQ", lineNumber, 64, "f4.2");
        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.AutoIrrigation;
            }
        }
    }

    /// <summary>
    /// AutoFertilization Operation
    /// </summary>
    public sealed class AutoFertilization : MgtOperation
    {
        /// <summary>
        /// AutoFertilization skips columns 25 and 29 but reaches column 69. There AFRT_SURFACE uses
        /// f6.2, the same slot and format Planting uses for BIO_TARG.
        /// </summary>
        public AutoFertilization(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("AFERT_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("AUTO_NSTRS", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("AUTO_NAPP", lineNumber, 45, "f6.2");
            Parameters.AddNewParameter("AUTO_NYR", lineNumber, 52, "f11.5");
            Parameters.AddNewParameter("AUTO_EFF", lineNumber, 64, "f4.2");
            Parameters.AddNewParameter("AFRT_SURFACE", lineNumber, 69, "f6.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.AutoFertilization;
            }
        }

    }

    /// <summary>
    /// StreetSweeping Operation
    /// </summary>
    public sealed class StreetSweeping : MgtOperation
    {
        /// <summary>
        /// Only the float fields at columns 32 and 45 are added; no field is defined at 20, 25 or
        /// 29.
        /// </summary>
        public StreetSweeping(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("SWEEPEFF", lineNumber, 32, "f12.5");
            Parameters.AddNewParameter("FR_CURB", lineNumber, 45, "f6.2");
        }

        public override OperationType OperationType
        {
            get
            {
                return OperationType.StreetSweeping;
            }
        }

    }

    /// <summary>
    /// ReleaseOrImpound Operation
    /// </summary>
    public sealed class ReleaseOrImpound : MgtOperation
    {
        /// <summary>
        /// Only IMP_TRIG at column 20 is added; nothing from column 32 on is mapped for this type.
        /// </summary>
        public ReleaseOrImpound(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("IMP_TRIG", lineNumber, 20, "i4");
        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.ReleaseOrImpound;
            }
        }

    }

    /// <summary>
    /// ContinuousFertilization Operation
    /// </summary>
    public sealed class ContinuousFertilization : MgtOperation
    {
        /// <summary>
        /// FERT_DAYS, CFRT_ID and IFRT_FREQ use i formats at columns 20, 25 and 29, followed by
        /// CFRT_KG at 32.
        /// </summary>
        public ContinuousFertilization(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("FERT_DAYS", lineNumber, 20, "i4");
            Parameters.AddNewParameter("CFRT_ID", lineNumber, 25, "i3");
            Parameters.AddNewParameter("IFRT_FREQ", lineNumber, 29, "i2");
            Parameters.AddNewParameter("CFRT_KG", lineNumber, 32, "f12.5");
        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.ContinuousFertilization;
            }
        }

    }

    /// <summary>
    /// ContinuousPesticide Operation
    /// </summary>
    public sealed class ContinuousPesticide : MgtOperation
    {
        /// <summary>
        /// Same four columns and formats as ContinuousFertilization, but the id and day slots are
        /// swapped. CPST_ID is at 20 and PEST_DAYS at 25, while ContinuousFertilization has
        /// FERT_DAYS at 20 and CFRT_ID at 25.
        /// </summary>
        public ContinuousPesticide(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("CPST_ID", lineNumber, 20, "i4");
            Parameters.AddNewParameter("PEST_DAYS", lineNumber, 25, "i3");
            Parameters.AddNewParameter("IPEST_FREQ", lineNumber, 29, "i2");
            Parameters.AddNewParameter("CPST_KG", lineNumber, 32, "f12.5");

        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.ContinuousPesticide;
            }
        }

    }

    /// <summary>
    /// Burn Operation
    /// </summary>
    public sealed class Burn : MgtOperation
    {
        /// <summary>
        /// Burn adds only BURN_FRLB at column 32. CreateOperation builds it when the column 17 code
        /// equals the value of OperationType.Burn.
        /// </summary>
        public Burn(int lineNumber, IParameterDataSource dataSource) : base(lineNumber, dataSource)
        {
            Parameters.AddNewParameter("BURN_FRLB", lineNumber, 32, "f12.5");
        }
        public override OperationType OperationType
        {
            get
            {
                return OperationType.Burn;
            }
        }

    }
    #endregion
}
