using System;
using System.Collections.Generic;

using SWATFilesEditor.Filtering;

namespace SWATFilesEditor.Files.OPS.Operations
{
    public class MGTOperation
    {
        /// <summary>
        /// Set once by the constructor. OPSFile.GetOperations parses their Value with int.Parse to
        /// match dates.
        /// </summary>
        public Parameter IYear { get; private set; }

        public Parameter Day { get; private set; }

        public Parameter Month { get; private set; }

        public const string IYearParamName = "IYEAR";
        public const string DayParamName = "DAY";
        public const string MonthParamName = "MONTH";
        public const string MGT_OPParamName = "MGT_OP";

        /// <summary>
        /// Holds the parsed code from the first read of OperationType onward, so a later change to
        /// MGT_OP's value is not reflected.
        /// </summary>
        private OperationType? _OperationType = null;

        public Parameter MGT_OP { get; private set; }

        private ParameterDictionary parameters;
        public ParameterDictionary Parameters
        {
            get
            {
                return parameters;
            }
        }        

        /// <summary>
        /// Columns: month at 2 and day at 5 (2 wide), year at 12 (4 wide), op
        /// code at 17 (2 wide).
        /// </summary>
        public MGTOperation(int lineNumber, IParameterDataSource dataSource)
        {
            // Subclass constructors run after this one and add to this dictionary, so all four
            // shared names exist in every operation.
            parameters = new ParameterDictionary(dataSource);                        
            Month = Parameters.AddNewParameter(MonthParamName, lineNumber, 2, "i2");
            Day = Parameters.AddNewParameter(DayParamName, lineNumber, 5, "i2");
            IYear = Parameters.AddNewParameter(IYearParamName, lineNumber, 12, "i4");
            MGT_OP = Parameters.AddNewParameter(MGT_OPParamName, lineNumber, 17, "i2");
        }
        
        public virtual OperationType OperationType
        {
            get
            {
                if (_OperationType == null)
                    _OperationType = (OperationType)Enum.Parse(typeof(OperationType), MGT_OP.Value);
                return _OperationType.Value;
            }
        }

        public static MGTOperation CreateOperation(int lineNumber, IParameterDataSource dataSource)
        {
            // A standalone Parameter at MGT_OP's column reads the code before the type is known.
            Parameter mgtOP = new Parameter(dataSource, lineNumber , 17, "i2");
            // int.Parse throws on a non-numeric code. A code with no case below, None included,
            // yields null.
            OperationType opType = (OperationType)int.Parse(mgtOP.Value);
            switch (opType)
            {
                case OperationType.Terracing:
                    return new Terracing(lineNumber, dataSource);
                case OperationType.TileDrainage:
                    return new TileDrainage(lineNumber, dataSource);
                case OperationType.Contouring:
                    return new Contouring(lineNumber, dataSource);
                case OperationType.Filter:
                    return new Filter(lineNumber, dataSource);
                case OperationType.StripCropping:
                    return new StripCropping(lineNumber, dataSource);
                case OperationType.Fire:
                    return new Fire(lineNumber, dataSource);
                case OperationType.GrassWaterways:
                    return new GrassWaterways(lineNumber, dataSource);
                case OperationType.PlantParameterUpdate:
                    return new PlantParameterUpdate(lineNumber, dataSource);
                case OperationType.ResidueManagment:
                    return new ResidueManagment(lineNumber, dataSource);
                case OperationType.GenericConservationPractice:
                    return new GenericConservationPractice(lineNumber, dataSource);
                default: return null;
            }
        }


        public static MGTOperation CreateMockOperation(OperationType operationType)
        {
            int lineNumber = 0;
            switch (operationType)
            {
                case OperationType.Terracing:
                    return new Terracing(lineNumber, null);
                case OperationType.TileDrainage:
                    return new TileDrainage(lineNumber, null);
                case OperationType.Contouring:
                    return new Contouring(lineNumber, null);
                case OperationType.Filter:
                    return new Filter(lineNumber, null);
                case OperationType.StripCropping:
                    return new StripCropping(lineNumber, null);
                case OperationType.Fire:
                    return new Fire(lineNumber, null);
                case OperationType.GrassWaterways:
                    return new GrassWaterways(lineNumber, null);
                case OperationType.PlantParameterUpdate:
                    return new PlantParameterUpdate(lineNumber, null);
                case OperationType.ResidueManagment:
                    return new ResidueManagment(lineNumber, null);
                case OperationType.GenericConservationPractice:
                    return new GenericConservationPractice(lineNumber, null);
                // OPSFile.CreateMockOperationsParameters skips None, which would land here; any
                // other type without a case would throw there too.
                default: throw new ArgumentOutOfRangeException("Operation Type", operationType, "");
            }
        }
        public Parameter GetParameter(string parameterName)
        {
            try
            {
                // Only a missing key is translated. The message reads OperationType, which on a
                // base MGTOperation parses MGT_OP.
                return Parameters[parameterName];
            }
            catch(KeyNotFoundException)
            {
                throw new Exception(string.Format("Parameter \"{0}\" not found in \"{1}\" operation!", parameterName, OperationType.ToString()));
            }
        }
    }
}
