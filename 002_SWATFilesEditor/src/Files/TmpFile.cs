/*
 * Reads daily temperature data keyed by the same seven-digit date lines as the precipitation
 * reader, except that each column is a ten-character pair: a maximum value, then a minimum value.
 * GetParameters accepts MAXTEMP or MINTEMP and requires a date range and a column spec. It finds
 * each date's line, builds a Temperature for the chosen half of each pair, and returns the results
 * except those whose value text is -99.0. Dates that are not real calendar days are skipped
 * silently, while real dates missing from the file throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SWATFilesEditor.Files
{
    public class TMPFile : SwatFile
    {
        public TMPFile(string fileName)
            : base(fileName)
        {

        }

        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            // The name is lowercased after the column part is removed, so MaxTemp and MAXTEMP are
            // treated alike.
            string name = ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name).ToLower();
            if (name != "mintemp" && name != "maxtemp")
                throw new Exception(string.Format("Can not find parameter:\"{0}\"", ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name)));
            if (!parameterInfo.HasCategory)
                throw new Exception("There is no Temperature date range specified!");
            if (!parameterInfo.HasColumn)
                throw new Exception("There is no Temperature column specified!");
            int[] dates = ParameterInfo.ParseRange(parameterInfo.Category);
            int[] lines = GetDatesLines(this, dates);

            List<Parameter> parameters = new List<Parameter>();
            // Any name reaching this point that is not mintemp must be maxtemp, given the check
            // above.
            Temperature.ParameterType parameterType = name == "mintemp" ? Temperature.ParameterType.Min : Temperature.ParameterType.Max;
            foreach (int l in lines)
                parameters.AddRange(new Temperature(this, l, parameterInfo.Columns, parameterType).Parameters.Values);
            // The filter compares value text, not numbers, so "-99.0" is dropped but an equal
            // number written differently, such as "-99", is kept. It runs after all lines are
            // gathered, so fewer than dates times columns parameters may come back.
            return Array.FindAll(parameters.ToArray(), delegate(Parameter p)
            {
                return !p.Value.Equals("-99.0", StringComparison.InvariantCultureIgnoreCase);
            });
        }

        /// <summary>
        /// Static form of the date check: year 2004 allows day 366, year 2003 stops at 365, and day
        /// 0 always fails.
        /// </summary>
        private static bool IsValidDate(string dateString)
        {
            int year = int.Parse(dateString.Substring(0, 4));
            int day = int.Parse(dateString.Substring(4));
            if (day > 366)
                return false;
            if (day > calendar.GetDaysInYear(year) || day < 1)
            {
                return false;
            }
            return true;
        }

        private static readonly GregorianCalendar calendar = new GregorianCalendar(GregorianCalendarTypes.USEnglish);

        private static int[] GetDatesLines(IParameterDataSource ds, int[] dates)
        {
            List<int> result = new List<int>();
            List<string> lines = new List<string>(ds.Lines);

            foreach (int d in dates)
            {
                // For example, 2003001 is the first day of 2003, while any int whose text is not
                // seven characters throws before any lookup.
                string date = d.ToString();
                if (date.Length != 7)
                    throw new Exception("Date length should be equal to 7, 4 digit for Year and 3 digit for day of year.");
                if (IsValidDate(date))
                {
                    //strating from 5th line of the TMP file (line index 4)
                    int index = lines.FindIndex(4, delegate(string s)
                    {
                        return s.StartsWith(date);
                    });
                    if (index < 4)
                        throw new Exception(string.Format("Can not find the specified date:\"{0}\"!", date));
                    result.Add(index + 1);//the resut is stored as zero based array, adding +1 here to return to line numbers.
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Produces 100 placeholder columns, numbered 1 to 100, of each name, attached to line 0.
        /// They carry names only and no file position.
        /// </summary>
        public override List<Parameter> CreateMockParameters()
        {
            List<Parameter> result = new List<Parameter>();
            for (int i = 1; i <= 100; i++)
            {
                // Both names are listed for every column, giving 200 entries in all.
                result.Add(new Parameter(this, 0) { Name = string.Format("MAXTEMP({0})", i) });
                result.Add(new Parameter(this, 0) { Name = string.Format("MINTEMP({0})", i) });
            }
            return result;
        }

        public class Temperature
        {
            public enum ParameterType
            {
                Min,
                Max
            }

            ParameterDictionary parameters;

            /// <summary>
            /// Returns the Parameters object to get the matching temperture data for this line. it will return all columns of Temperture data unless beeing constrined by the <paramref name="columns"/> parameter.
            /// </summary>
            /// <param name="dataSource">The source file object</param>
            /// <param name="lineNumber">file line number (starting from 1)</param>
            public Temperature(IParameterDataSource dataSource, int lineNumber, string columns, ParameterType parameterType)
            {
                this.lineNumber = lineNumber;
                this.dataSource = dataSource;

                // Selects the prefix used both in parameter names and in the column-0 error
                // message.
                string parameterName = parameterType == ParameterType.Max ? "MAXTEMP" : "MINTEMP";
                List<int> indexes = new List<int>();
                if (String.IsNullOrEmpty(columns))
                {
                    string line = dataSource.Lines[lineNumber - 1];
                    line = line.Remove(0, 7);//remove date from the line
                    // Each column takes ten characters after the date, so a 57-character line
                    // gives (57-7)/10 = 5 columns.
                    for (int i = 1; i <= line.Length / 10; i++)
                    {
                        indexes.Add(i);
                    }
                }
                else
                {
                    indexes.AddRange(ParameterInfo.ParseRange(columns));
                }

                // Column 0 would start at 10*(0-1)+8 = -2 for a maximum, before the start of the
                // line, so it is refused.
                if (indexes.FindIndex(delegate(int i)
                {
                    return i == 0;
                }) > -1)
                    throw new Exception(string.Format("Can not find parameter:\"{0}(0)\"", parameterName));

                #region
                parameters = new ParameterDictionary(dataSource);
                // The tenth character is checked for a colon or a space before any positions are
                // added.
                if (ContainsSubDailyData)
                    throw new Exception("SUB-DAILY Temperature data is not supported!");

                foreach (int index in indexes)
                {
                    // Column k's maximum starts at 10*(k-1)+8 and its minimum five characters
                    // later. For example, column 2 gives 18 for MAXTEMP and 23 for MINTEMP, both
                    // read as f5.1.
                    parameters.AddNewParameter(
                        string.Format("{0}({1})", parameterName, index),
                        lineNumber,
                        10 * (index - 1) + 8 + (parameterType == ParameterType.Max ? 0 : 5),//remove date and add the pos of the max temp
                        "f5.1");
                }
                #endregion
            }

            private int lineNumber;
            private IParameterDataSource dataSource;

            private bool ContainsSubDailyData
            {
                get { return ": ".Contains(dataSource.Lines[lineNumber - 1][9].ToString()); }
            }

            public ParameterDictionary Parameters
            {
                get { return parameters; }
            }
        }
    }
}
