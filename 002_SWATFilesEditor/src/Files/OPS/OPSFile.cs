/*
 * Reads a management operations file in which each line after the first is one dated operation. It
 * answers parameter requests for operations chosen by date, type and optional value filters.
 * GetParameters hands requests without a category to the base class and all others to
 * GetCategoryParameters, which parses the category, calls GetOperations and collects the named
 * parameter from each match. GetOperations reads each line's date and type through a base
 * MGTOperation, builds the typed subclass only for matches, then applies the filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SWATFilesEditor.Files.OPS.Operations;

using SWATFilesEditor.Filtering;

namespace SWATFilesEditor.Files.OPS
{
    public class OPSFile : SwatFile
    {
        public OPSFile(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// Creates mock parameters for all operation types supported by the system
        /// </summary>
        public static Dictionary<OperationType, List<Parameter>> CreateMockOperationsParameters()
        {
            Dictionary<OperationType, List<Parameter>> operationsParameters = new Dictionary<OperationType, List<Parameter>>();
            foreach (OperationType opType in Enum.GetValues(typeof(OperationType)))
            {
                // None has no case in CreateMockOperation, which would throw for it.
                if (opType == OperationType.None) continue;
                List<Parameter> newParameters = new List<Parameter>();
                newParameters.AddRange(MGTOperation.CreateMockOperation(opType).Parameters.Values);                
                operationsParameters.Add(opType, newParameters);                
            }
            return operationsParameters;
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            if (!parameterInfo.HasCategory)
                return base.GetParameters(parameterInfo);

            return GetCategoryParameters(parameterInfo, this);
        }

        public static Parameter[] GetCategoryParameters(ParameterInfo parameterInfo, IParameterDataSource dataSource)
        {
            // The category is month,day,year,type followed by any number of name=value filters,
            // e.g. "[],[1-15],[2001-2003],T,FILTER_I=1" with T a numeric operation code. With
            // fewer than four items the indexing below throws.
            string[] categoryItems =  parameterInfo.Category.Split(',');
            List<ParameterBinaryOperator> opFilter = new List<ParameterBinaryOperator>();
            if (categoryItems.Length >= 5)
            {
                var rangeItems = new List<string>(categoryItems);
                // The first four items are date and type; only the rest are filters. Empty items,
                // such as one left by a trailing comma, are skipped.
                rangeItems.RemoveRange(0, 4);                
                foreach (string filterItem in rangeItems)
                {
                    if (string.IsNullOrEmpty(filterItem))
                        continue;
                    string[] filter = filterItem.Split('=');       
                    try
                    {
                        // An item without '=' makes filter[1] throw, which is reported as a format
                        // error naming that item.
                        opFilter.Add(new ParameterBinaryOperator(filter[0], filter[1]));
                    }
                    catch
                    {
                        throw new Exception(string.Format("Operation filter \"{0}\" format is incorrect", filterItem));
                    }
                }
            }
            string month = categoryItems[0];
            string day = categoryItems[1];
            string year = categoryItems[2];
            string operationType = categoryItems[3];
            // "[]" means every value: month becomes 1-12, day 1-31 and year 1-9999. Otherwise the
            // brackets are stripped, so "[1-15]" reaches ParseRange as "1-15".
            month = month == "[]" ? "1-12" : month;
            month = month.Replace("[", "").Replace("]", "");
            day = day == "[]" ? "1-31" : day;
            day = day.Replace("[", "").Replace("]", "");
            year = year == "[]" ? "1-9999" : year;
            year = year.Replace("[", "").Replace("]", "");
            // The type must be given as a number, since int.Parse fails on names. A number with no
            // OperationType member still casts without error.
            OperationType opType = (OperationType)int.Parse(operationType);
            List<Parameter> parameters = new List<Parameter>();

            int[] months = ParameterInfo.ParseRange(month);
            int[] days = ParameterInfo.ParseRange(day);
            int[] years = ParameterInfo.ParseRange(year);
            
            MGTOperation[] mgtoperations = null;
            // Without filters, GetOperations receives an empty params array and keeps every line
            // that matches on date and type.
            if (opFilter.Count < 1)
                mgtoperations = GetOperations(dataSource, opType, years, months, days);
            else                
                mgtoperations = GetOperations(dataSource, opType, years, months, days, opFilter.ToArray());
            if (mgtoperations != null)
            {
                foreach (var operation in mgtoperations)
                {
                    // When a matched operation lacks the requested name, GetParameter throws an
                    // error naming the operation. One unknown name therefore fails the whole
                    // request instead of being skipped.
                    Parameter parameter = operation.GetParameter(parameterInfo.Name);
                    if (parameter != null)
                        parameters.Add(parameter);
                }
            }
            return parameters.ToArray();
        }

        public static MGTOperation[] GetOperations(IParameterDataSource dataSource, OperationType operationType, int[] years, int[] months, int[] days, params ParameterBinaryOperator[] filterCondition)
        {
            List<MGTOperation> operations = new List<MGTOperation>();
            // Index 0 is skipped as a header. The scan stops at the first blank line or the first
            // line whose code reads as OperationType.None, so no operation after either is ever
            // seen.
            for (int i = 1; i <= dataSource.Lines.Length-1; i ++ )
            {
                if (string.IsNullOrWhiteSpace(dataSource.Lines[i]))
                    break;
                // Lines is indexed from 0 while parameters take 1-based line numbers, so index i
                // is line i + 1.
                int lineNumber = i + 1;
                MGTOperation partialOperation = new MGTOperation(lineNumber, dataSource);
                if (partialOperation.OperationType == OperationType.None)
                {
                    break;
                }
                // The && chain parses the year, month and day with int.Parse only on lines of the
                // requested type, and a non-numeric date field on such a line throws.
                if (partialOperation.OperationType == operationType &&
                   years.Contains(int.Parse(partialOperation.IYear.Value)) &&
                   months.Contains(int.Parse(partialOperation.Month.Value)) &&
                   days.Contains(int.Parse(partialOperation.Day.Value)))
                {
                    // Only matching lines get the typed subclass, whose extra columns the filters
                    // need.
                    MGTOperation operation = MGTOperation.CreateOperation(lineNumber, dataSource);
                    bool filterResult = true;
                    if (filterCondition.Length > 0)
                    {
                        foreach (ParameterBinaryOperator filter in filterCondition)
                        {
                            // All filters must hold for the operation to be kept. The name is
                            // trimmed, and a name the operation lacks throws inside GetParameter.
                            Parameter parameter = operation.GetParameter(filter.ParameterName.Trim());
                            if (parameter != null)
                            {
                                if (parameter.ValueType == ParameterValueType.Integer)
                                {
                                    if (int.Parse(parameter.Value) != int.Parse(filter.ParameterValue))
                                        filterResult = false;
                                }
                                else if (parameter.ValueType == ParameterValueType.Float)
                                {
                                    // Values are compared as parsed floats, so "1.5" matches
                                    // "1.50000". Parsing uses the invariant culture.
                                    if (float.Parse(parameter.Value, CultureInfo.InvariantCulture) != float.Parse(filter.ParameterValue, CultureInfo.InvariantCulture))
                                        filterResult = false;
                                }
                                else
                                    throw new Exception("Can not apply filter on non-numeric parameters.");
                            }
                        }
                    }
                    else
                        filterResult = true;
                    if (filterResult)
                        operations.Add(operation);
                }
            }
            return operations.ToArray();
        }
    }
}
