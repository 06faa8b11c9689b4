/*
 * Finds one rotation inside the operation schedule of a management file and reads its operation
 * rows. The constructor scans the lines from index FirstRotationLine on and treats each line that
 * trims to "0" as a rotation terminator. It then turns the recorded ends into the start and end of
 * the requested rotation. GetOperations walks those lines and keeps rows whose code at column 17
 * equals the requested type and whose fields pass every filter. It returns them as typed
 * MgtOperation objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SWATFilesEditor.Files.Management.Operations;
using SWATFilesEditor.Filtering;

namespace SWATFilesEditor.Files.Management
{
    /// <summary>
    /// Represents a Rotation in the managment file
    /// </summary>
    public class MgtRotation
    {
        private const int FirstRotationLine = 30;
        IParameterDataSource dataSource;
        /// <summary>
        /// endLine and startLine sit one below the line numbers passed to Parameter, which is why
        /// GetOperations loops from startLine + 1 to endLine + 1.
        /// </summary>
        int endLine;
        int startLine;
        int operationsCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="MgtRotation"/> class.
        /// </summary>
        /// <param name="rotationNumber">The rotation number.</param>
        /// <param name="dataSource">The data source.</param>
        public MgtRotation(int rotationNumber, IParameterDataSource dataSource)
        {
            int[] ends = FindEnds(dataSource);
            this.endLine = ends[rotationNumber - 1];
            // Rotation 1 starts at FirstRotationLine, and each later rotation starts two past the
            // previous end, skipping its "0" line. With ends [32, 35], rotation 2 gets startLine
            // 34 and endLine 35, so operationsCount is 2. A rotation number below 1, or above the
            // number of ends, indexes outside the array.
            this.startLine = rotationNumber == 1 ? FirstRotationLine : ends[rotationNumber - 2] + 2;
            this.operationsCount = this.endLine + 1 - this.startLine;
            this.dataSource = dataSource;

        }
        /// <summary>
        /// Gets the operations.
        /// </summary>
        /// <param name="operationType">Type of the operation.</param>
        /// <param name="filterCondition">The filter condition.</param>
        /// <returns>A filtered operations.</returns>
        public MgtOperation[] GetOperations(OperationType operationType, params ParameterBinaryOperator[] filterCondition)
        {
            int operationTypeValue = (int)operationType;
            Parameter parameter;
            List<MgtOperation> rv = new List<MgtOperation>();
            for (int i = this.startLine + 1; i <= this.endLine + 1; i++)
            {
                // Column 17 holds the two-character operation code, the same field every
                // MgtOperation registers as MGT_OP.
                parameter = new Parameter(this.dataSource, i, 17, "i2");
                if (int.Parse(parameter.Value) == operationTypeValue)
                {
                    MgtOperation tmp = MgtOperation.CreateOperation(i, dataSource);

                    bool validRow = true;
                    // All filters must match. Any mismatch clears validRow, and no later filter
                    // can set it back.
                    if (filterCondition.Length > 0)
                    {
                        Parameter valueOfParameter;
                        foreach (ParameterBinaryOperator pbo in filterCondition)
                        {
                            valueOfParameter = tmp.GetParameter(pbo.ParameterName.Trim());

                            if (valueOfParameter != null)
                            {
                                if (valueOfParameter.ValueType == ParameterValueType.Integer)
                                {
                                    if (int.Parse(valueOfParameter.Value) != int.Parse(pbo.ParameterValue))
                                        validRow = false;
                                }
                                else if (valueOfParameter.ValueType == ParameterValueType.Float)
                                {
                                    // Both sides are parsed with the invariant culture, so "0.5"
                                    // and "0.50" match, but the comparison is exact, with no
                                    // tolerance.
                                    if (float.Parse(valueOfParameter.Value, CultureInfo.InvariantCulture) != float.Parse(pbo.ParameterValue, CultureInfo.InvariantCulture))
                                        validRow = false;
                                }
                                else
                                    throw new Exception("Can not apply filter on non-numeric parameters.");
                            }

                        }
                    }
                    else validRow = true;

                    if (validRow)
                        rv.Add(tmp);
                }
            }

            return rv.ToArray();
        }

        /// <summary>
        /// Finds ends of rotation elements.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <returns>A vector of ends.</returns>
        private int[] FindEnds(IParameterDataSource dataSource)
        {
            List<int> rv = new List<int>();
            IEnumerator<string> alllines = dataSource.Lines.GetEnumerator(); int i = 0;

            // Advances 31 times, so Current is the line at index 30 and i is 31, one above that
            // index.
            for (; i <= FirstRotationLine; i++) alllines.MoveNext();


            do
            {
                string readLine = alllines.Current.ToString().Trim();
                // A "0" line closes a rotation, and i - 2 is the index of the line before it. With
                // operations at indexes 30 to 32 and "0" at 33 (i = 34), the recorded end is 32.
                if (readLine.Trim() == "0")
                {
                    rv.Add(i - 2);
                }
                else if (readLine == "") continue;
                i++;
            } while (alllines.MoveNext());
            // i starts at 31 and only grows, so the end of the last rotation is always appended.
            // That end is the index of the last counted line, and no closing "0" is required.
            if (i >= FirstRotationLine)
                rv.Add(i - 2);

            return rv.ToArray();
        }



    }
}
