/*
 * Maps the management file: a fixed header of integer and float parameters read by line number,
 * and, for parameters carrying a category, a lookup that gathers one parameter from each matching
 * operation in the requested rotations. GetParameters splits the category into a rotation range,
 * an operation type code and optional name=value filters, reads the rotation count from the
 * header, then builds an MgtRotation for each rotation number and asks it for the operations of
 * that type. CreateMockOperationsParameters gives the parameter definitions of every operation
 * type without opening a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SWATFilesEditor.Files.Management.Operations;
using SWATFilesEditor.Filtering;
using System.IO;

namespace SWATFilesEditor.Files.Management
{
    /// <summary>
    /// Represents the management file (.mgt)
    /// </summary>
    public class MgtFile : SwatFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MgtFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public MgtFile(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Creates the set of operations parameters available in any management file
        /// without reading management file.
        /// </summary>
        /// <returns>A set of operations mock parameters.</returns>
        public static Dictionary<OperationType, List<Parameter>> CreateMockOperationsParameters()
        {
            // The result has one entry per OperationType value other than Null, each listing that
            // operation's shared and type-specific parameters.
            Dictionary<OperationType, List<Parameter>> rv =
                new Dictionary<OperationType, List<Parameter>>();

            foreach (OperationType operationType in Enum.GetValues(typeof(OperationType)))
            {
                // Null is skipped because CreateMockOperation throws ArgumentOutOfRangeException
                // for any type it has no case for.
                if (operationType != OperationType.Null)
                {
                    List<Parameter> list = new List<Parameter>();
                    list.AddRange(MgtOperation.CreateMockOperation(operationType).Parameters.Values);
                    rv.Add(operationType, list);
                }
            }

            return rv;
        }

        /// <summary>
        /// Creates the specified parameters.
        /// </summary>
        /// <returns></returns>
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

        /// <summary>
        /// Gets parameters properties and values.
        /// </summary>
        /// <param name="parameterInfo">The parameter info.</param>
        /// <returns>Paramter properties and value.</returns>
        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            // Without a category the parameter is an ordinary header entry, and the base lookup
            // handles it.
            if (!(parameterInfo).HasCategory)
                return base.GetParameters(parameterInfo);

            // The category is comma separated: rotation range, operation type code, then zero or
            // more name=value filters, so at least two fields are required; "[1-2],3,HUSC=0.15"
            // gives rotation "[1-2]", code 3 and one filter.
            string[] categoryInfo = parameterInfo.Category.Split(',');
            string rotation = categoryInfo[0];
            List<ParameterBinaryOperator> filters = new List<ParameterBinaryOperator>();
            if (categoryInfo.Length >= 3)
            {
                List<string> list = new List<string>(categoryInfo);
                // Dropping the first two fields leaves only the filter entries; empty entries,
                // such as one left by a trailing comma, are skipped.
                list.RemoveRange(0, 2);
                foreach (string str in list)
                {
                    if (!String.IsNullOrEmpty(str))
                    {
                        string[] fs = str.Split(new char[] { '=' });
                        try
                        {
                            // An entry without '=' leaves fs with one element, so fs[1] throws and
                            // the catch reports the whole entry as badly formatted; text after a
                            // second '=' is ignored.
                            filters.Add(new ParameterBinaryOperator(fs[0], fs[1]));
                        }
                        catch
                        {
                            throw new Exception(String.Format("Operation filter \"{0}\" format is incorrect"
                                                                            , str));
                        }
                    }
                }
            }


            #region Try to parse rotation name
            // A non-numeric rotation count makes int.Parse throw before any rotation is read.
            int rotationsCount = int.Parse(CreateParameters()["nrot"].Value);
            // "[]" means every rotation: with 3 rotations it becomes "1-3"; other text keeps its
            // brackets until the next line strips them, so "[2]" becomes "2".
            rotation = rotation == "[]" ? String.Format("1-{0}",rotationsCount) : rotation;
            rotation = rotation.Replace("[", "").Replace("]", "");

            #endregion

            OperationType operationType = (OperationType)int.Parse(categoryInfo[1]);

            List<Parameter> collectedList = new List<Parameter>();

            int[] rotationIndexes = ParameterInfo.ParseRange(rotation);
            foreach (int index in rotationIndexes)
            {
                // Only the upper bound is checked here; with 3 rotations, index 4 throws with a
                // message naming the file.
                if (index > rotationsCount)
                {
                    throw new Exception(String.Format("The rotaion number \"{0}\" is " +
                                                        " out of range of valid rotaions" +
                                                        "(Count: {1}) in File \"{2}\" "
                                                               , index, rotationsCount
                                                               , Path.GetFileName(this.FileName)));
                }


                MgtOperation[] operations = null;

                // With no filters the params array passed to GetOperations is empty, which accepts
                // every operation of the type, so the two branches differ only in the filter list.
                if (filters.Count < 1)
                {
                    operations = new MgtRotation(index, this).GetOperations(operationType);
                }
                else
                    operations = new MgtRotation(index, this).GetOperations(operationType, filters.ToArray());
                if (operations != null)
                    foreach (MgtOperation operation in operations)
                    {
                        // Each matching operation adds at most one parameter, in rotation order
                        // and then line order; GetParameter rethrows an unknown name as an
                        // Exception naming the operation type.
                        Parameter parameter = operation.GetParameter(parameterInfo.Name);
                        if (parameter != null) collectedList.Add(parameter);
                    }
            }

            return collectedList.ToArray();
        }


    }
}
