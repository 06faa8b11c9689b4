using Excel;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ModelintoColibration
{
    /// <summary>
    /// Converts model.in into calibration.cal, using calibration.xlsx to map model names to
    /// parameter names.
    /// </summary>
    class Program
    {
        static  string fileAdd = @"C:\Users\a";
       static  string colibrationLine3 = "PARM_NAME	CHG_TYP	CHG_VAL	COND_TOT	SOIL_LYR1	SOIL_LYR2	YR1	YR2	DAY1	DAY2	NUMB_TOT	ELEM_CNT	NUMB	NUMB_COND" + Environment.NewLine;
       static string colibrationLine1 = "calibration.cal  (modified calibration decision table)" + Environment.NewLine;
        static void Main(string[] args)
        {
            // The program exits without output unless sp1.txt exists in the roaming application
            // data folder.
            string sp1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sp1.txt");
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
            fileAdd = Environment.CurrentDirectory;
            var lines = File.ReadAllLines(fileAdd + @"/model.in");
            
            var lines2 = File.ReadAllLines(fileAdd + @"/model.in");
            int count = 0;
            foreach (var item in lines2)
            {

                if (item != "")
                    count++;
            }


            // The second header line is the count of non-blank lines in model.in.
            string colibrationLine2 = count.ToString() + Environment.NewLine;
            var results = colibrationLine1 + colibrationLine2 + colibrationLine3;
            
            
            foreach (var line in lines)
            {
                if (line == "")
                {
                    // A blank line writes what has been built so far and adds nothing.
                    File.WriteAllText(fileAdd + @"/calibration.cal", results);
                    continue;
                }
                // The first three characters are a prefix. The name ends at the first '{', '(',
                // '.' or space.
                string modelName = line.Substring(3).Split('{')[0].Split('(')[0].Split('.')[0].Split(' ')[0];
                var startLine = line.Substring(0, 1);
                var temp = "abschg";
                if (startLine == "v")
                    temp = "absval";
                else if (startLine == "r")
                    temp = "pctchg";

                var temp2 = line.TrimEnd().Split().LastOrDefault();
                if (startLine == "r")
                {

                        // Lines starting with "r" hold a fraction that becomes a percentage: 0.15
                        // becomes "15.00". Parsing and formatting use the invariant culture.
                        temp2 = (double.Parse(temp2, CultureInfo.InvariantCulture)*100).ToString("F2", CultureInfo.InvariantCulture);

                }
                var line2 = line.Split(new string[] {"__"}, StringSplitOptions.None);
                string cond = "";
                if (line2.Length > 2 && line2[2].Split().FirstOrDefault().Length > 0)
                    cond += "	hsg	=	0	" + line2[2].Split().FirstOrDefault() + ",";
                if (line2.Length > 3 && line2[3].Split().FirstOrDefault().Length > 0)
                    cond += "	texture	=	0	" + line2[3].Split().FirstOrDefault() + ",";
                if (line2.Length > 4 && line2[4].Split().FirstOrDefault().Length > 0)
                    cond += "	landuse	=	0	" + line2[4].Split().FirstOrDefault() + ",";
                if (line2.Length > 6 && line2[6].Split().FirstOrDefault().Length > 0)
                    cond += "	slope	<	" + line2[6].Split().FirstOrDefault().Split('-')[1] + ",";



                if ((line.ToUpper().Contains("CROP.DAT")||line.ToLower().Contains("pest.dat"))&&line.Contains("{"))
                {

                    var typ = "pest";
                    if (line.ToUpper().Contains("CROP.DAT"))
                    {
                        typ = "plant";
                    }
                    cond += "	"+ typ +"	=	0	" + line.Split('{')[1].Split('}')[0] + ","; 

                }

                    var condSplit = cond.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries).Where(x=>x.Length>0).ToArray();

                //years
                string yearstart = "";
                string yearend = "";
                // This is a substring test against the joined names, so any part of them (e.g.
                // "temp") also matches. Such lines take their parentheses as depths instead of
                // years.
                if ( ("precipitationmaxtempmintemp".Contains(modelName.ToLower()))||!line.Contains("("))
                {

                    yearstart = "0";
                    yearend = "0";

                }
                else
                {
                    // Tokens split on ',' and '-' are paired in order as start and end. "(1-3,5)"
                    // gives starts 1,5 and ends 3,5, so an unpaired last token is both start and
                    // end.
                    var years = line.Split('(')[1].Split(')')[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if(years.Length==0)
                    {
                        yearstart = "0";
                        yearend = "0";
                    }
                    else
                    for (int i = 0; i < years.Length; i++)
                    {
                        yearstart += years[i] + ",";
                        if (i + 1 < years.Length)
                        {
                            yearend += years[i + 1] + ",";
                            i++;
                        }
                        else
                            yearend += years[i] + ",";
                    }


                }

                var yearstartarray = yearstart.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var yearendarray = yearend.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);


                //days
                string daystart = "";
                string dayend = "";
                   // For crop and pest lines the braces hold the plant or pest name used as a
                   // condition above, not days, so days stay "0".
                   if (line.ToUpper().Contains("CROP.DAT") || line.ToLower().Contains("pest.dat") || !line.Contains("{"))
                {

                    daystart = "0";
                    dayend = "0";

                }
                   else
                {
                    var Days = line.Split('{')[1].Split('}')[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (Days.Length == 0)
                    {
                        daystart = "0";
                        dayend = "0";
                    }
                    else
                        for (int i = 0; i < Days.Length; i++)
                        {
                            daystart += Days[i] + ",";
                            if (i + 1 < Days.Length)
                            {
                                dayend += Days[i + 1] + ",";
                                i++;
                            }
                            else
                                dayend += Days[i] + ",";
                        }


                }

                var daystartarray = daystart.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var dayendarray = dayend.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // Each day token is read as a 4-digit year followed by the day digits, so
                // "2001150" gives year "2001" and day "150". A single-character token such as "0"
                // gives "0" for both.
                var yearStart = daystartarray.Select(x=>x.Length>1?x.Substring(0,4):"0").ToArray();
                var dayStart = daystartarray.Select(x => x.Length > 1 ? x.Substring(4) : "0").ToArray();

                var yearEnd = dayendarray.Select(x => x.Length > 1 ? x.Substring(0, 4) : "0").ToArray();
                var dayEnd = dayendarray.Select(x => x.Length > 1 ? x.Substring(4) : "0").ToArray();

                //depths
                var depth = "";
                if (line2.Length > 5 )
                    depth = line2[5].Split().FirstOrDefault();
                if (("precipitationmaxtempmintemp".Contains(modelName.ToLower())) )
                {
                    depth = line.Split('(')[1].Split(')')[0];

                }
                // The first column is the depth token count, followed by the values tab-separated.
                // "1-3" gives "2", then "1" and "-3" as separate tab-delimited columns.
                var depths = depth.Split(separator, StringSplitOptions.RemoveEmptyEntries).Length.ToString() +"	"+ depth.Replace("-","	-").Replace(",", "	");
                // Single quotes are doubled because the name goes into a DataTable.Select filter
                // expression. When no row matches, the name read from the line is kept.
                var model = excelTable.Select("model = '" + modelName.Replace("'", "''") + "'");
                if (model.Length!=0)
                {
                    modelName = model[0][0].ToString();
                }
                // One row is written for every pair of year-range and day-range entries. Each row
                // is followed by all its condition lines, and COND_TOT gives how many follow.
                for (int i = 0; i < yearstartarray.Length; i++)
                {
                    for (int j = 0; j < yearStart.Length; j++)
                    {
                        results += modelName.ToLower() + "	" + temp + "	" + temp2 + "	" + condSplit.Length.ToString() + "	" + yearstartarray[i] + "	" + yearendarray[i] + "	" + yearStart[j] + "	" + yearEnd[j] + "	" + dayStart[j] + "	" + dayEnd[j] + "	" + depths + Environment.NewLine;

                    
                        foreach (var item in condSplit)
                        {
                            results += item + Environment.NewLine;
                        }
                    }

                }


                // The whole file is rewritten after every line, so it always holds every row built
                // so far.
                File.WriteAllText(fileAdd + @"/calibration.cal", results);
            }

            Console.WriteLine("Finished");
        }

        /// <summary>
        /// Opens calibration.xlsx from the working directory and returns its first sheet. The first
        /// row is taken as column names, so the sheet needs a "model" column for the lookup in
        /// Main.
        /// </summary>
        static DataTable ReadExcel()
        {
            string base_dir = Environment.CurrentDirectory;
            string excelPath = Path.Combine(base_dir, @"calibration.xlsx");

            FileStream stream = File.Open(excelPath, FileMode.Open, FileAccess.Read);

            IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
            excelReader.IsFirstRowAsColumnNames = true;
            DataSet dataSet = excelReader.AsDataSet();
            excelReader.Read();
            DataTable dt = dataSet.Tables[0];
            //Close the Excel Reader
            excelReader.Close();

            return dt;

        }
    }


}
