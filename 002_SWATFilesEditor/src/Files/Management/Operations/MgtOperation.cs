using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files.Management.Operations
{
    /// <summary>
    /// Represents a general management operation.
    /// </summary>
    public abstract class MgtOperation
    {
        /// <summary>
        /// Gets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public abstract OperationType OperationType { get; }

        /// <summary>
        /// Created once in the constructor and filled by the base and subclass constructors; the
        /// property exposes it without a setter.
        /// </summary>
        private ParameterDictionary parameters;

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        public ParameterDictionary Parameters
        {
            get
            {
                return this.parameters;
            }
        }


        /// <summary>
        /// Creates the parameters of the general operation.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        public MgtOperation(int lineNumber, IParameterDataSource dataSource)
        {
            // Bound to the given source, which is null for mock operations; fields registered here
            // and in subclasses share it.
            this.parameters = new ParameterDictionary(dataSource);

            // Each field gives name, line, start column and format; the start columns leave room
            // for the widths in the formats, e.g. HUSC at 8 with f8.3 before MGT_OP at 17.
            this.Parameters.AddNewParameter("MONTH", lineNumber, 2, "i2");
            this.Parameters.AddNewParameter("DAY", lineNumber, 5, "i2");
            this.Parameters.AddNewParameter("HUSC", lineNumber, 8, "f8.3");
            this.Parameters.AddNewParameter("MGT_OP", lineNumber, 17, "i2");
        }

        /// <summary>
        /// Read Operation Type From Management File
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>A Management Operation.</returns>

        public static MgtOperation CreateOperation(int lineNumber, IParameterDataSource dataSource)
        {

            // Reads the same column-17 i2 field as MGT_OP, before any subclass exists to hold it.
            Parameter p = new Parameter(dataSource, lineNumber, 17, "i2");
            // A cast to an enum accepts any integer, so codes with no case, including the Null
            // member, fall through to default.
            OperationType operation = (OperationType)(int.Parse(p.Value));


            switch (operation)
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
                    // Callers receive null for an unknown code and must check for it before using
                    // the result.
                    return null;
            }
        }

        /// <summary>
        /// Creates the mock operation without read management file.
        /// </summary>
        /// <param name="operationType">Type of the operation.</param>
        /// <returns>A mock operation.</returns>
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

                default:
                    // Any type without a case, such as Null, throws;
                    // MgtFile.CreateMockOperationsParameters skips Null for this reason.
                    throw new ArgumentOutOfRangeException("Operation Type", operationType, "");
            }
        }

        /// <summary>
        /// Gets the parameter with the specified name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns></returns>
        public Parameter GetParameter(string parameterName)
        {
            // When the dictionary throws KeyNotFoundException it is replaced by an Exception
            // naming the parameter and operation type, e.g. asking a Burn for "CNOP" reports it
            // absent from Burn.
            try
            {
                return this.Parameters[parameterName];
            }
            catch (KeyNotFoundException)
            {
                throw new Exception(String.Format("Parameter \"{0}\" not found in \"{1}\" operation!"
                                                   , parameterName,
                                                   this.OperationType.ToString()));
            }
        }
    }
}
