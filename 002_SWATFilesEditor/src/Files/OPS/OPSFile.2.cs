/*
 * Answers category-based parameter requests by scanning an operations file as fixed-position rows.
 * GetCategoryParameters parses the category into date ranges, an operation code and optional
 * name=value filters, then calls GetOperations. GetOperations walks the lines and reads each row's
 * code and date through a base MGTOperation. It rebuilds matching rows as their subclass, so that
 * filters and the requested field can be found by name. CreateMockOperationsParameters lists every
 * type's parameter definitions without reading a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SWATFilesEditor.Files.OPS.Operations;
using SWATFilesEditor.Filtering;
using SWATFilesEditor.Types;

namespace SWATFilesEditor.Files.OPS
{
    public class OPSFile : SwatFile
    {
        #region ctor

        public OPSFile(string fileName) :
            base(fileName)
        {
        }

        #endregion

        #region Static Methods

        public static Dictionary<OperationType, List<Parameter>> CreateMockOperationsParameters()
        {
            var result = new Dictionary<OperationType, List<Parameter>>();
            var enums=Enum.GetValues(typeof(OperationType));
            foreach (OperationType opType in enums)
            {
                // CreateMockOperation throws for the end flag, so that flag gets no entry; every
                // other type maps to its shared fields plus its own.
                if(opType==OperationType.EndOfOperationsFileFlag)
                    continue;
                var parameters = new List<Parameter>();
                parameters.AddRange(MGTOperation.CreateMockOperation(opType).Parameters.Values);
                result.Add(opType, parameters);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Without a category the base lookup applies; with one, the values come from this file's
        /// own lines.
        /// </summary>
        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            if (!parameterInfo.HasCategory)
            {
                return base.GetParameters(parameterInfo);
            }
            return GetCategoryParameters(parameterInfo, this);
        }

        /// <summary>
        /// The category holds year, month, day and operation code, then optional filters. For
        /// example, "[],[],[1-5],4,FILTER_I=1" splits into five fields: code 4 selects Filter rows,
        /// "[1-5]" becomes the range text "1-5", and FILTER_I=1 becomes one filter. The named field
        /// is then read from every row that passes.
        /// </summary>
        public static Parameter[] GetCategoryParameters(ParameterInfo parameterInfo, IParameterDataSource dataSource)
        {
            string[] split = parameterInfo.Category.Split(',');
            List<ParameterBinaryOperator> filters= new List<ParameterBinaryOperator>();
            string tempFilter = "";
            // Exactly four fields means no filters, while fewer than four makes the read of
            // split[3] throw.
            if (split.Length >= 5)
            {

                List<string> filterStrings = new List<string>(split);
                filterStrings.RemoveRange(0,4);
                foreach (string filter in filterStrings)
                {
                    if (string.IsNullOrEmpty(filter))
                        continue;
                    string[] splitFilterStr = filter.Split('=');
                    // A filter lacking '=' makes index [1] throw, and that is rethrown as a format
                    // error naming the filter.
                    try
                    {
                        filters.Add(new ParameterBinaryOperator(splitFilterStr[0], splitFilterStr[1]));
                        tempFilter += tempFilter != "" ? " & " + filter : filter;
                    }
                    catch
                    {
                        throw new Exception($"Operation filter \"{filter}\" format is incorrect");
                    }

                }

            }
            string year = split[0];
            string month = split[1];
            string day = split[2];
            string opTypeStr = split[3];
            // An empty bracket pair picks a default range; otherwise the brackets are stripped
            // before the text goes to ParameterInfo.ParseRange.
            year = year == "[]" ? "1-12" : year;
            year = year.Replace("[", "").Replace("]", "");
            month = month == "[]" ? "1-31" : month;
            month = month.Replace("[", "").Replace("]", "");
            day = day == "[]" ? "1-9999" : day;
            day = day.Replace("[", "").Replace("]", "");
            // The code is cast without any check that it names a member.
            OperationType opType = (OperationType) int.Parse(opTypeStr);
            var pars=new List<Parameter>();
            var y = ParameterInfo.ParseRange(year);
            var m = ParameterInfo.ParseRange(month);
            var d = ParameterInfo.ParseRange(day);
            MGTOperation[] ops = null;
            if (filters.Count < 1)
            {
                ops=GetOperations(dataSource, opType, d, y, m);
            }
            else
            {
                ops=GetOperations(dataSource, opType, d, y, m, filters.ToArray());
            }
            if (ops != null)
                foreach (MGTOperation mgtOperation in ops)
                {
                    // Null results are dropped.
                    Parameter parameter = mgtOperation.GetParameter(parameterInfo.Name);
                    if (parameter != null)
                    {
                        pars.Add(parameter);
                    }
                }

            return pars.ToArray();


        }

        /// <summary>
        /// Keeps, in line order, the rows of the given type whose year, month and day appear in the
        /// matching arrays and that pass all filters.
        /// </summary>
        public static MGTOperation[] GetOperations(IParameterDataSource dataSource, OperationType operationType, int[] years,
            int[] months, int[] days, params ParameterBinaryOperator[] filterCondition)
        {
            List<MGTOperation> retList = new List<MGTOperation>();
            // Lines[0] is skipped, and row i is passed on as line number i + 1; the scan ends at
            // the first blank line or the first row with code 0.
            for (int i = 1; i <= dataSource.Lines.Length-1; i++)
            {
                if (string.IsNullOrWhiteSpace(dataSource.Lines[i]))
                    break;
                int lineNumber = i + 1;
                MGTOperation mgtOperation = new MGTOperation(lineNumber, dataSource);
                if (mgtOperation.OperationType == OperationType.EndOfOperationsFileFlag)
                    break;
                // Dates are parsed only for rows of the requested type, because && stops at the
                // first false test.
                if (mgtOperation.OperationType == operationType && years.Contains(int.Parse(mgtOperation.IYear.Value)) && months.Contains(
                    int.Parse(mgtOperation.Month.Value
                    )) && days.Contains(
                    int.Parse(mgtOperation.Day.Value
                    )))
                {
                    mgtOperation = MGTOperation.CreateOperation(lineNumber, dataSource);
                    bool isConditionTrue = true;
                    // Filters combine with AND, and a failure is never reset; floats are compared
                    // exactly after invariant parsing, so "0.10" matches "0.1".
                    if (filterCondition.Length != 0)
                    {
                        foreach (var condition in filterCondition)
                        {
                            Parameter parameter = mgtOperation.GetParameter(condition.ParameterName.Trim());
                            if (parameter != null)
                            {

                                if (parameter.ValueType == ParameterValueType.Integer)
                                {
                                    if (int.Parse(parameter.Value) != int.Parse(condition.ParameterValue))
                                        isConditionTrue = false;
                                }
                                else if (parameter.ValueType == ParameterValueType.Float)
                                {
                                    if (float.Parse(parameter.Value, CultureInfo.InvariantCulture) !=
                                        float.Parse(condition.ParameterValue, CultureInfo.InvariantCulture))
                                        isConditionTrue = false;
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
                        isConditionTrue = true;
                    }
                    if (isConditionTrue)
                    {
                        retList.Add(mgtOperation);
                    }
                }
            }
            return retList.ToArray();
        }

    }
}
