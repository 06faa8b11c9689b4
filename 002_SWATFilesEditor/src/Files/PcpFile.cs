/*
 * Reads daily precipitation from a file whose data lines start with a seven-digit date (four-digit
 * year, three-digit day of year), followed by five-character values, one per column. GetParameters
 * accepts only the name Precipitation and requires both a date range and a column spec. It maps
 * each date to its line through GetDatesLines, then gathers the requested columns of that line
 * from a Precipitation object. Lines before the fifth are never searched. Dates that are not real
 * calendar days are dropped without error, while real dates absent from the file throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SWATFilesEditor.Files
{
    public class PCPFile : SwatFile
    {
        public PCPFile(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            // The name is lowercased after GetParameterNameWithoutColumn, so case does not matter
            // in the comparison.
            string name = ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name).ToLower();
            if (name != "precipitation")
                throw new Exception(string.Format("Can not find parameter:\"{0}\"", ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name)));
            if (!parameterInfo.HasCategory)
                throw new Exception("There is no Precipitation date range specified!");
            if (!parameterInfo.HasColumn)
                throw new Exception("There is no Precipitation column specified!");
            int[] dates = ParameterInfo.ParseRange(parameterInfo.Category);
            int[] lines = GetDatesLines(this, dates);
            List<Parameter> parameters = new List<Parameter>();
            foreach (int l in lines)
                parameters.AddRange(new Precipitation(this, l, parameterInfo.Columns).Parameters.Values);
            return parameters.ToArray();
        }

        /// <summary>
        /// Takes the year from the first four characters and the day of year from the rest. For
        /// example, 2000366 passes because 2000 has 366 days, while 2001366 fails because 2001 has
        /// 365.
        /// </summary>
        private bool IsValidDate(string dateString)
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

        private static GregorianCalendar calendar = new GregorianCalendar(GregorianCalendarTypes.USEnglish);

        /// <summary>
        /// <para>returns the correspondng line number of each valid date, invalid dates are skipped. </para>
        /// </summary>
        private int[] GetDatesLines(IParameterDataSource ds, int[] dates)
        {
            List<int> result = new List<int>();
            List<string> lines = new List<string>(ds.Lines);

            foreach (int d in dates)
            {
                string date = d.ToString();
                // Dates arrive as ints, so only values whose text is seven digits pass. For
                // example, 200132 throws rather than being read as year 2001, day 32.
                if (date.Length != 7)
                    throw new Exception("Date length should be equal to 7, 4 digit for Year and 3 digit for day of year.");
                if (IsValidDate(date))
                {
                    //strating from 5th line of the PCP file (line index 4)
                    int index = lines.FindIndex(4, delegate(string s)
                    {
                        return s.StartsWith(date);
                    });
                    if (index < 4)
                        throw new Exception(string.Format("Can not find specified date:\"{0}\"!", date));
                    result.Add(index + 1);//the resut is stored as zero based array, adding +1 here to return to line numbers.
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Produces 100 placeholder names, numbered 1 to 100, on line 0, used only for listing.
        /// </summary>
        public override List<Parameter> CreateMockParameters()
        {
            List<Parameter> result = new List<Parameter>();
            for (int i = 1; i <= 100; i++)
            {
                result.Add(new Parameter(this, 0) { Name = string.Format("Precipitation({0})", i) });
            }
            return result;
        }

        public class Precipitation
        {
            /// <summary>
            /// Values are five characters wide, and the first begins at character 8, right after
            /// the seven-character date. Column k starts at 5*(k-1)+8, so column 3 starts at 18.
            /// </summary>
            private const int parameterLenght = 5;
            private const int firstPrecipitationPos = 8;

            ParameterDictionary parameters;
            /// <summary>
            /// Returns the Parameters object to get the matching Precipitation data for this line. it will return all columns of precipitation unless beeing constrined by the <paramref name="columns"/> parameter.
            /// </summary>
            /// <param name="dataSource">The source file object</param>
            /// <param name="lineNumber">file line number (starting from 1)</param>
            public Precipitation(IParameterDataSource dataSource, int lineNumber, string columns)
            {
                this.lineNumber = lineNumber;
                this.dataSource = dataSource;
                List<int> indexes = new List<int>();
                // Without a column spec, every complete five-character block after the date
                // becomes a column. A 57-character line leaves 50 characters, giving columns 1 to
                // 10; a trailing partial block is ignored.
                if (String.IsNullOrEmpty(columns))
                {
                    string line = dataSource.Lines[lineNumber - 1];
                    line = line.Remove(0, 7);
                    for (int i = 1; i <= line.Length / parameterLenght; i++)
                    {
                        indexes.Add(i);
                    }
                }
                else
                {
                    indexes.AddRange(ParameterInfo.ParseRange(columns));
                }

                // Column 0 would start at 5*(0-1)+8 = 3, inside the date, so it is rejected.
                if (indexes.FindIndex(delegate(int i)
                {
                    return i == 0;
                }) > -1)
                    throw new Exception(string.Format("Can not find parameter:\"{0}(0)\"", ParameterInfo.GetParameterNameWithoutColumn("Precipitation")));

                #region
                parameters = new ParameterDictionary(dataSource);
                // Checked after the dictionary exists but before any column is added, so the
                // exception leaves no parameters behind.
                if (ContainsSubDailyData)
                    throw new Exception("SUB-DAILY Precipitation data is not supported!");

                foreach (int index in indexes)
                {
                    parameters.AddNewParameter(
                        string.Format("Precipitation({0})", index),
                        lineNumber,
                        parameterLenght * (index - 1) + firstPrecipitationPos,
                        "f5.1");
                }
                #endregion
            }

            private int lineNumber;
            private IParameterDataSource dataSource;

            /// <summary>
            /// True when the tenth character of the line (index 9, inside the first value field) is
            /// a colon or a space.
            /// </summary>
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
