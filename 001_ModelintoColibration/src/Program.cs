/*
 * Converts a plain-text list of parameter changes (model.in) into a tab-separated calibration
 * table (calibration.cal), with parameter names optionally renamed through a lookup sheet in
 * calibration.xlsx. Main runs the conversion only when sp1.txt exists in the user's
 * application-data folder. Convert reads the sheet through ReadExcel, then parses each non-blank
 * input line into a change type, value, conditions, soil-layer ranges, year/day ranges and number
 * columns. It appends one or more rows per line to a single growing string and rewrites the whole
 * output file after each input line.
 */
using Excel;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ModelintoColibration
{
    class Program
    {
        /// <summary>
        /// Its starting value is replaced by the working directory at the start of Convert, so both
        /// input and output use the working directory.
        /// </summary>
        static  string folder = @"C:\Users\a";
       /// <summary>
       /// Tab-separated column headings, written as the third header line of the output.
       /// </summary>
       static  string colibrationLine3 = "PARM_NAME	CHG_TYP	CHG_VAL	COND_TOT	SOIL_LYR1	SOIL_LYR2	YR1	YR2	DAY1	DAY2	NUMB_TOT	ELEM_CNT	NUMB	NUMB_COND" + Environment.NewLine;
       static string colibrationLine1 = "calibration.cal  (modified calibration decision table)" + Environment.NewLine;
        static void Main(string[] args)
        {
            string sp1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sp1.txt");
            // Without this file the program exits silently and writes nothing.
            if (!File.Exists(sp1))
            {
                return;
            }
            Convert();
        }

        /// <summary>
        /// Turns model.in in the working directory into calibration.cal there.
        /// </summary>
        internal static void Convert()
        {
            DataTable excelTable = ReadExcel();
            string[] separator = new[] { "," ,"-"};
            folder = Environment.CurrentDirectory;
            var lines = File.ReadAllLines(folder + @"/model.in");
            
            // The count of non-empty lines becomes the second header line, so blank lines are not
            // counted as entries.
            int count = 0;
            foreach (var item in lines)
            {

                if (item != "")
                    count++;
            }


            string colibrationLine2 = count.ToString() + Environment.NewLine;
            var results = colibrationLine1 + colibrationLine2 + colibrationLine3;
            
            
            foreach (var line in lines)
            {
                if (line == "")
                {
                    File.WriteAllText(folder + @"/calibration.cal", results);
                    continue;
                }
                // Skips the first three characters, then cuts at the first '{', '(', '.' or space.
                // For "r__SOL_K(1-2).sol 0.15" this gives "SOL_K".
                string modelName = line.Substring(3).Split('{')[0].Split('(')[0].Split('.')[0].Split(' ')[0];
                var changeLetter = line.Substring(0, 1);
                // "v" maps to absval, "r" to pctchg, and any other first letter to abschg.
                var changeType = "abschg";
                if (changeLetter == "v")
                    changeType = "absval";
                else if (changeLetter == "r")
                    changeType = "pctchg";

                // The value is the last whitespace-separated token on the line.
                var changeValue = line.TrimEnd().Split().LastOrDefault();
                if (changeLetter == "r")
                {

                        // Lines starting with "r" hold a fraction that becomes a percentage: 0.15
                        // becomes "15.00". Parsing and formatting use the invariant culture.
                        changeValue = (double.Parse(changeValue, CultureInfo.InvariantCulture)*100).ToString("F2", CultureInfo.InvariantCulture);

                }
                // Conditions come from fixed "__" positions: index 2 is hsg, 3 texture, 4 landuse,
                // 6 slope, and index 5 holds the numbers. Only the first space-separated token of
                // each field is used.
                var fields = line.Split(new string[] {"__"}, StringSplitOptions.None);
                string cond = "";
                if (fields.Length > 2 && fields[2].Split().FirstOrDefault().Length > 0)
                    cond += "	hsg	=	0	" + fields[2].Split().FirstOrDefault() + ",";
                if (fields.Length > 3 && fields[3].Split().FirstOrDefault().Length > 0)
                    cond += "	texture	=	0	" + fields[3].Split().FirstOrDefault() + ",";
                if (fields.Length > 4 && fields[4].Split().FirstOrDefault().Length > 0)
                    cond += "	landuse	=	0	" + fields[4].Split().FirstOrDefault() + ",";
                if (fields.Length > 6 && fields[6].Split().FirstOrDefault().Length > 0)
                    cond += "	slope	<	" + fields[6].Split().FirstOrDefault().Split('-')[1] + ",";



                // For crop.dat or pest.dat lines, the braces hold a plant or pest name instead of
                // a day range, so it becomes a condition here. The day parsing below then uses
                // zeros.
                if ((line.ToUpper().Contains("CROP.DAT")||line.ToLower().Contains("pest.dat"))&&line.Contains("{"))
                {

                    var typ = "pest";
                    if (line.ToUpper().Contains("CROP.DAT"))
                    {
                        typ = "plant";
                    }
                    cond += "	"+ typ +"	=	0	" + line.Split('{')[1].Split('}')[0] + ","; 

                }

                    // Each condition ends in a comma, so splitting on commas gives one entry per
                    // condition. COND_TOT is the length of this array.
                    var condSplit = cond.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries).Where(x=>x.Length>0).ToArray();

                //soil layers
                string layerStart = "";
                string layerEnd = "";
                // This is a substring test against the joined names, so any part of them (e.g.
                // "temp") also matches. Such lines take their parentheses as numbers instead of
                // soil layers.
                if ( ("precipitationmaxtempmintemp".Contains(modelName.ToLower()))||!line.Contains("("))
                {

                    layerStart = "0";
                    layerEnd = "0";

                }
                else
                {
                    // Tokens inside the parentheses are paired in order as start and end.
                    // "(1-3,5)" gives tokens 1, 3 and 5, so the starts are 1 and 5 and the ends
                    // are 3 and 5. An unpaired last token is both start and end. ',' and '-' act
                    // alike here.
                    var layers = line.Split('(')[1].Split(')')[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if(layers.Length==0)
                    {
                        layerStart = "0";
                        layerEnd = "0";
                    }
                    else
                    for (int i = 0; i < layers.Length; i++)
                    {
                        layerStart += layers[i] + ",";
                        if (i + 1 < layers.Length)
                        {
                            layerEnd += layers[i + 1] + ",";
                            i++;
                        }
                        else
                            layerEnd += layers[i] + ",";
                    }


                }

                var layerStartArray = layerStart.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var layerEndArray = layerEnd.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);


                //days
                string dayRangeStart = "";
                string dayRangeEnd = "";
                   if (line.ToUpper().Contains("CROP.DAT") || line.ToLower().Contains("pest.dat") || !line.Contains("{"))
                {

                    dayRangeStart = "0";
                    dayRangeEnd = "0";

                }
                   else
                {
                    // Day ranges inside braces are paired exactly like the soil layers.
                    var days = line.Split('{')[1].Split('}')[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (days.Length == 0)
                    {
                        dayRangeStart = "0";
                        dayRangeEnd = "0";
                    }
                    else
                        for (int i = 0; i < days.Length; i++)
                        {
                            dayRangeStart += days[i] + ",";
                            if (i + 1 < days.Length)
                            {
                                dayRangeEnd += days[i + 1] + ",";
                                i++;
                            }
                            else
                                dayRangeEnd += days[i] + ",";
                        }


                }

                var dayRangeStartArray = dayRangeStart.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var dayRangeEndArray = dayRangeEnd.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // A token longer than one character is read as a four-digit year followed by the
                // day. "2001032" gives year 2001 and day 032, and a single-character token gives 0
                // for both.
                var yearStart = dayRangeStartArray.Select(x=>x.Length>1?x.Substring(0,4):"0").ToArray();
                var dayStart = dayRangeStartArray.Select(x => x.Length > 1 ? x.Substring(4) : "0").ToArray();

                var yearEnd = dayRangeEndArray.Select(x => x.Length > 1 ? x.Substring(0, 4) : "0").ToArray();
                var dayEnd = dayRangeEndArray.Select(x => x.Length > 1 ? x.Substring(4) : "0").ToArray();

                //numbers
                var numbers = "";
                if (fields.Length > 5 )
                    numbers = fields[5].Split().FirstOrDefault();
                // For names matched by the substring test above, the parenthesised text is used as
                // the numbers, replacing any field 5 value.
                if (("precipitationmaxtempmintemp".Contains(modelName.ToLower())) )
                {
                    numbers = line.Split('(')[1].Split(')')[0];

                }
                // The first column is the number token count, followed by the values tab-separated.
                // "1-3" gives "2", then "1" and "-3" as separate tab-delimited columns.
                var numberColumns = numbers.Split(separator, StringSplitOptions.RemoveEmptyEntries).Length.ToString() +"	"+ numbers.Replace("-","	-").Replace(",", "	");
                // In a DataTable.Select filter, single quotes are doubled so a name containing a
                // quote stays inside the string literal.
                var matches = excelTable.Select("model = '" + modelName.Replace("'", "''") + "'");
                if (matches.Length!=0)
                {
                    // A match renames the parameter to the value in the first column of the first
                    // matching row. Otherwise the parsed name is kept. Either way it is lowercased
                    // when written.
                    modelName = matches[0][0].ToString();
                }
                // One row is written for every pair of layer-range and day-range entries. Each row
                // is followed by all its condition lines, and COND_TOT gives how many follow.
                for (int i = 0; i < layerStartArray.Length; i++)
                {
                    // yearStart has one entry per day-range pair. With no braces it holds a single
                    // "0", so at least one row is written for each layer pair.
                    for (int j = 0; j < yearStart.Length; j++)
                    {
                        results += modelName.ToLower() + "	" + changeType + "	" + changeValue + "	" + condSplit.Length.ToString() + "	" + layerStartArray[i] + "	" + layerEndArray[i] + "	" + yearStart[j] + "	" + yearEnd[j] + "	" + dayStart[j] + "	" + dayEnd[j] + "	" + numberColumns + Environment.NewLine;

                    
                        foreach (var item in condSplit)
                        {
                            results += item + Environment.NewLine;
                        }
                    }

                }


                // The file is rewritten with everything gathered so far after each line, so the
                // last write holds the full result.
                File.WriteAllText(folder + @"/calibration.cal", results);
            }

            Console.WriteLine("Finished");
        }

        /// <summary>
        /// Opens calibration.xlsx from the working directory and returns its first sheet. The first
        /// row is taken as column names, so the sheet needs a "model" column for the lookup in
        /// Convert.
        /// </summary>
        static DataTable ReadExcel()
        {
            // The workbook is read from the current working directory, the same place Convert
            // reads and writes.
            string base_dir = Environment.CurrentDirectory;
            string excelPath = Path.Combine(base_dir, @"calibration.xlsx");

            FileStream stream = File.Open(excelPath, FileMode.Open, FileAccess.Read);

            // CreateOpenXmlReader handles only the .xlsx (Open XML) format.
            IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
            excelReader.IsFirstRowAsColumnNames = true;
            DataSet dataSet = excelReader.AsDataSet();
            excelReader.Read();
            // Only the first worksheet is used, and any other sheets are ignored.
            DataTable dt = dataSet.Tables[0];
            //Close the Excel Reader
            excelReader.Close();

            return dt;

        }
    }


}
