/*
 * Models one fixed-position operation row and chooses the subclass for its type code. The
 * constructor registers the month, day, year and MGT_OP fields shared by all rows, in a
 * ParameterDictionary bound to the data source. Each subclass constructor then adds its own fields
 * on the same line. CreateOperation reads the code first to pick the subclass, CreateMockOperation
 * builds one without a data source so its parameters can be listed, and GetParameter serves name
 * lookups.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files.OPS.Operations
{
    public class MGTOperation
    {
        #region Parameter Names

        public const string IYearParamName = "IYEAR";
        public const string DayParamName = "DAY";
        public const string MonthParamName = "MONTH";
        public const string MGT_OPParamName = "MGT_OP";

        #endregion

        #region properties

        /// <summary>
        /// These are set only in the constructor, from AddNewParameter's results, so callers reach
        /// the shared fields without a name lookup.
        /// </summary>
        public Parameter IYear { get; private set; }
        public Parameter Day { get; private set; }
        public Parameter Month { get; private set; }
        public Parameter MGT_OP { get; private set; }

        #endregion

        #region Parameters

        private ParameterDictionary parameters;

        public ParameterDictionary Parameters
        {
            get { return parameters; }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Offsets 2, 5, 12 and 17 hold month, day, year and operation code; base construction runs
        /// before a subclass's, so these four are registered first.
        /// </summary>
        public MGTOperation(int lineNumber, IParameterDataSource dataSource)
        {
            parameters = new ParameterDictionary(dataSource);
            Month = Parameters.AddNewParameter(MonthParamName, lineNumber, 2, "i2");
            Day = Parameters.AddNewParameter(DayParamName, lineNumber, 5, "i2");
            IYear = Parameters.AddNewParameter(IYearParamName, lineNumber, 12, "i4");
            MGT_OP = Parameters.AddNewParameter(MGT_OPParamName, lineNumber, 17, "i2");
        }
        #endregion

        /// <summary>
        /// Parsed from MGT_OP on first read and cached, so later changes to that value are not
        /// seen. Enum.Parse accepts numeric text, so text holding 4 gives Filter. Subclasses
        /// override this property with a constant.
        /// </summary>
        private OperationType? _OperationType;
        public virtual OperationType OperationType
        {
            get
            {
                if (_OperationType == null)
                {
                    _OperationType = (OperationType) Enum.Parse(typeof(OperationType), MGT_OP.Value);
                }
                return (OperationType) _OperationType;
            }
        }

        

        /// <summary>
        /// Reads only the i2 code at offset 17, the MGT_OP slot, and returns the matching subclass.
        /// Code 0, the end flag, and codes outside 1 to 10 give null, and non-numeric text makes
        /// int.Parse throw.
        /// </summary>
        public static MGTOperation CreateOperation(int lineNumber, IParameterDataSource dataSource)
        {
            Parameter temp = new Parameter(dataSource, lineNumber, 17, "i2");
            int typeInt = int.Parse(temp.Value);
            OperationType opType = (OperationType) typeInt;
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
                default:
                    return null;
            }
        }

        public static MGTOperation CreateMockOperation(OperationType operationType)
        {
            int lineNumber = 0;
            switch (operationType)
            {
                case OperationType.Terracing:

                    return new Terracing(lineNumber,null);
                case OperationType.TileDrainage:
                    return new TileDrainage(lineNumber,null);
                case OperationType.Contouring:
                    return new Contouring(lineNumber,null);
                case OperationType.Filter:
                    return new Filter(lineNumber,null);
                case OperationType.StripCropping:
                    return new StripCropping(lineNumber,null);
                case OperationType.Fire:
                    return new Fire(lineNumber,null);
                case OperationType.GrassWaterways:
                    return new GrassWaterways(lineNumber,null);
                case OperationType.PlantParameterUpdate:
                    return new PlantParameterUpdate(lineNumber,null);
                case OperationType.ResidueManagment:
                    return new ResidueManagment(lineNumber, null);
                case OperationType.GenericConservationPractice:
                    return new GenericConservationPractice(lineNumber,null);
                default:
                    throw new ArgumentOutOfRangeException("Operation Type", operationType, @"");
            }
        }

        /// <summary>
        /// A KeyNotFoundException from the dictionary lookup is rethrown as an exception naming the
        /// parameter and the operation type.
        /// </summary>
        public Parameter GetParameter(string parameterName)
        {
            try
            {
                return Parameters[parameterName];
            }
            catch (KeyNotFoundException)
            {
                throw new Exception($"Parameter \"{parameterName}\" not found in \"{OperationType.ToString()}\" operation!");
            }
            
        }



    }
}
