/*
 * Reads and edits a management file. Header values are registered by line number only. A parameter
 * request that carries a category is sent to the operation rows of the chosen rotations instead.
 * GetParameters splits the category into rotation numbers, an operation type code and optional
 * NAME=VALUE filters. It then builds an MgtRotation for each rotation, asks it for the matching
 * MgtOperation rows and collects the named Parameter from each row. CreateMockOperationsParameters
 * builds operations that are detached from any file, to list which parameters each operation type
 * defines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using SWATFilesEditor.Files.Management.Operations;
using SWATFilesEditor.Filtering;

namespace SWATFilesEditor.Files.Management
{
    public class MgtFile : SwatFile
    {
        public MgtFile(string fileName) : base(fileName) { }

        /// <summary>
        /// Retrieve parameter info regardless of the value in file, grouped by operation type.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<OperationType, List<SWATFilesEditor.Files.Parameter>> CreateMockOperationsParameters()
        {
            var mockOperationsParameters = new Dictionary<OperationType, List<SWATFilesEditor.Files.Parameter>>();
            
            foreach (OperationType opType in Enum.GetValues(typeof(OperationType)))
            {
                // Null is skipped because CreateMockOperation throws ArgumentOutOfRangeException
                // for any type that has no case in its switch.
                if (opType == OperationType.Null) continue;
                var mockOperation = MgtOperation.CreateMockOperation(opType);
                var parameterList = new List<SWATFilesEditor.Files.Parameter>();
                parameterList.AddRange(mockOperation.Parameters.Values);
                mockOperationsParameters.Add(opType, parameterList);
            }

            return mockOperationsParameters;
        }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary parameters = base.CreateParameters();

            parameters.AddNewParameter("NMGT", 2, "i");
            parameters.AddNewParameter("IGRO", 4, "i");
            parameters.AddNewParameter("PLANT_ID", 5, "i");
            parameters.AddNewParameter("LAI_INIT", 6, "f");
            parameters.AddNewParameter("BIO_INIT", 7, "f");
            parameters.AddNewParameter("PHU_PLT", 8, "f");
            parameters.AddNewParameter("BIOMIX", 10, "f");
            parameters.AddNewParameter("CN2", 11, "f");
            parameters.AddNewParameter("USLE_P", 12, "f");
            parameters.AddNewParameter("BIO_MIN", 13, "f");
            parameters.AddNewParameter("FILTERW", 14, "f");
            parameters.AddNewParameter("IURBAN", 16, "i");
            parameters.AddNewParameter("URBLU", 17, "i");
            parameters.AddNewParameter("IRRSC", 19, "i");
            parameters.AddNewParameter("IRRNO", 20, "i");
            parameters.AddNewParameter("FLOWMIN", 21, "f");
            parameters.AddNewParameter("DIVMAX", 22, "f");
            parameters.AddNewParameter("FLOWFR", 23, "f");
            parameters.AddNewParameter("DDRAIN", 25, "f");
            parameters.AddNewParameter("TDRAIN", 26, "f");
            parameters.AddNewParameter("GDRAIN", 27, "f");
            parameters.AddNewParameter("NROT", 29, "i");

            return parameters;
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            // Without a category the header dictionary answers the request. With a category, names
            // that the header also defines, such as PLANT_ID, are looked up in the operation rows
            // instead.
            if (!parameterInfo.HasCategory) return base.GetParameters(parameterInfo);

            // The category layout is rotation,type[,NAME=VALUE...]. Item 0 selects rotations, item
            // 1 is the integer operation type, and every item from index 2 on is a filter. For
            // example, "[2],1,PLANT_ID=5" searches rotation 2 for type-1 rows whose PLANT_ID is 5.
            string[] categoryItems = parameterInfo.Category.Split(',');
            string rotationNumber = categoryItems[0];
            var filterConditions = new List<ParameterBinaryOperator>();

            if (categoryItems.Length >= 3)
            {
                var opFilters = new List<string>(categoryItems);
                opFilters.RemoveRange(0, 2);

                int i = 0;
                foreach (string opFilter in opFilters)
                {
                    // Empty entries, such as those a trailing comma produces, are skipped.
                    if (string.IsNullOrEmpty(opFilter)) continue;

                    string[] opFilterItems = opFilter.Split('=');
                    // A filter with no '=' makes opFilterItems[1] throw, and the exception is
                    // replaced by one quoting the filter text. With "A=B=C" only A and B are used.
                    try
                    {
                        filterConditions.Add(new ParameterBinaryOperator(opFilterItems[0], opFilterItems[1]));
                    }
                    catch
                    {
                        throw new Exception(string.Format("Operation filter \"{1}\" format is incorrect",i,opFilter));
                    }
                }
            }
            // NROT is read from a newly created header dictionary on every call.
            int rotationCount = int.Parse(CreateParameters()["nrot"].Value);
            // "[]" selects every rotation: with NROT 3 it becomes "1-3". Any other value, such as
            // "[2]", only loses its brackets before ParameterInfo.ParseRange expands it.
            rotationNumber = rotationNumber == "[]" ? string.Format("1-{0}", rotationCount) : rotationNumber;
            rotationNumber = rotationNumber.Replace("[", "").Replace("]", "");

            OperationType operationType = (OperationType)int.Parse(categoryItems[1]);

            List<Parameter> parameters = new List<Parameter>();

            // A rotation above NROT is rejected with the file name in the message. Each remaining
            // rotation gets a new MgtRotation, which rescans the lines for rotation ends.
            foreach (int rotation in ParameterInfo.ParseRange(rotationNumber))
            {
                if (rotation > rotationCount) throw new Exception(string.Format("The rotaion number \"{0}\" is  out of range of valid rotaions(Count: {1}) in File \"{2}\" ",
                                                                               rotation,
                                                                               rotationCount,
                                                                               Path.GetFileName(FileName)));

                MgtOperation[] operations = null;
                // Both branches reach the same params method. Without filters the array is empty,
                // so every row of the type is kept.
                if (filterConditions.Count < 1)
                {
                    operations = new MgtRotation(rotation, this).GetOperations(operationType);
                }
                else
                {
                    operations = new MgtRotation(rotation, this).GetOperations(operationType, filterConditions.ToArray());
                }
                if (operations != null)
                {
                    // Results keep rotation order, and file row order within each rotation.
                    foreach (MgtOperation operation in operations)
                    {
                        Parameter parameter = operation.GetParameter(parameterInfo.Name);
                        if (parameter != null)
                        {
                            parameters.Add(parameter);
                        }
                    }
                }

            }

            return parameters.ToArray();
        }
    }

}
