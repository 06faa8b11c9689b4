/*
 * Locates one rotation's block of operation lines in a management data source and returns the
 * operations of a given type found there, optionally narrowed by name=value filters. The
 * constructor scans the source through FindEnds, which records where each rotation ends by looking
 * for lines that read 0, and derives the requested rotation's start and end from those ends.
 * GetOperations then reads the operation code on each line in that range and builds matching
 * operations through MgtOperation.CreateOperation before filtering them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using SWATFilesEditor.Files.Management.Operations;
using SWATFilesEditor.Filtering;

namespace SWATFilesEditor.Files.Management
{
    public class MgtRotation
    {
        /// <summary>
        /// Index of the first operation line of rotation 1; FindEnds skips every line before it.
        /// </summary>
        const int FirstRotationLine = 30;

        IParameterDataSource dataSource;

        int endLine;
        int startLine;
        int operationsCount;


        public MgtRotation(int rotationNumber, IParameterDataSource dataSource)
        {

            var ends = FindEnds(dataSource);

            // Rotation numbers start at 1; with ends [32, 40], rotation 2 ends at 40 and starts at
            // 34, since end + 2 steps over the 0 line that closes rotation 1.
            endLine = ends[rotationNumber - 1];
            startLine = rotationNumber == 1 ? FirstRotationLine : ends[rotationNumber - 2] + 2;
            operationsCount = endLine + 1 - startLine;

            this.dataSource = dataSource;
        }

        public MgtOperation[] GetOperations(OperationType operationType, params ParameterBinaryOperator[] filterCondition)
        {
            int type = (int)operationType;
            List<MgtOperation> operations = new List<MgtOperation>();
            for (int i = startLine + 1; i <= endLine + 1; i++)
            {
                Parameter p = new Parameter(dataSource, i, 17, "i2");
                // The code is the two-character field at column 17, the same field MgtOperation
                // registers as MGT_OP.
                int code = int.Parse(p.Value);
                if (code == type)
                {
                    #region Parameter Test on Operations (Each Operation has its own Condition Lable e.g. HUSC, days, husc
                    MgtOperation operation = MgtOperation.CreateOperation(i, dataSource);
                    bool acceptOperation = true;
                    // Filters combine with AND: one mismatch rejects the operation, and a filter
                    // whose parameter comes back null is ignored.
                    if (filterCondition.Length != 0)
                    {
                        foreach (ParameterBinaryOperator binaryOperator in filterCondition)
                        {
                            Parameter parameter = operation.GetParameter(binaryOperator.ParameterName.Trim());
                            if (parameter != null)
                            {
                                if (parameter.ValueType == ParameterValueType.Integer)
                                {
                                    if (int.Parse(parameter.Value) != int.Parse(binaryOperator.ParameterValue))
                                        acceptOperation = false;
                                }
                                else if (parameter.ValueType == ParameterValueType.Float)
                                {
                                    // Both sides are parsed with the invariant culture, so filter
                                    // text must use '.' as the decimal separator; the comparison
                                    // is exact, so 0.15 matches 0.150 but not 0.16.
                                    if (float.Parse(parameter.Value, CultureInfo.InvariantCulture) != float.Parse(binaryOperator.ParameterValue, CultureInfo.InvariantCulture))
                                        acceptOperation = false;
                                }
                                else
                                {
                                    throw new Exception("Can not apply filter on non-numeric parameters.");
                                }
                            }

                        }
                    }
                    else
                    {
                        acceptOperation = true;
                    }

                    if (acceptOperation)
                    {
                        operations.Add(operation);
                    }
                    #endregion
                }

            }
            return operations.ToArray();

        }

        int[] FindEnds(IParameterDataSource dataSource)
        {
            List<int> ends = new List<int>();

            IEnumerator enumerator = dataSource.Lines.GetEnumerator();
            
            //Go to first item and update enumerator
            int lineNum = 0;
            // After 31 MoveNext calls, Current is the line at index 30 and lineNum is 31 when the
            // scan starts.
            for (; lineNum <= FirstRotationLine; lineNum++)
            {
                enumerator.MoveNext();
            }

            do
            {
                string str = enumerator.Current.ToString().Trim(); 
                // A 0 line at index lineNum - 1 closes a rotation, and lineNum - 2 is its last
                // operation; blank lines go straight to MoveNext without advancing lineNum, so
                // they are not counted.
                if (str.Trim() == "0") ends.Add(lineNum - 2);
                else if (str == "")
                {
                    continue;
                }
                lineNum++;

            } while (enumerator.MoveNext());


            //If it hasn't multi rotation. Also it is End of file
            if (lineNum >= FirstRotationLine)
            {
                // lineNum is at least 31 here, so reaching the end of the source always adds a
                // final end.
                ends.Add(lineNum - 2);
            }
            return ends.ToArray();
        }


    }


}
