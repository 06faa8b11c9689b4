/*
 * Runs the converter on the sample workbook and on a model.in written for each test, then checks
 * calibration.cal. The file holds a title, the count of commands, the column line, and one row per
 * command, with that command's condition lines after it. Each run goes through InFolder, which
 * swaps the working folder and the console output for the whole process.
 */
using System.Reflection;
using ModelintoColibration;
using Xunit;

namespace SWAT.Tests
{
    /// <summary>
    /// model.in and calibration.xlsx in the working folder become calibration.cal.
    /// </summary>
    public class ConverterTests
    {
        /// <summary>
        /// Expected text is joined with the platform newline, so these tests match only if the
        /// converter ends its lines the same way.
        /// </summary>
        static readonly string NL = Environment.NewLine;

        const string Header = "calibration.cal  (modified calibration decision table)";
        const string Columns = "PARM_NAME\tCHG_TYP\tCHG_VAL\tCOND_TOT\tSOIL_LYR1\tSOIL_LYR2\tYR1\tYR2\tDAY1\tDAY2\tNUMB_TOT\tELEM_CNT\tNUMB\tNUMB_COND";

        /// <summary>
        /// A folder holding the sample sheet and the given model.in, set as the working folder
        /// while <paramref name="run"/> runs; returns what was printed.
        /// </summary>
        static string InFolder(string[] modelIn, Action<string> run, out string folder)
        {
            // Each call gets a new temp folder, so a calibration.cal left by one run cannot
            // satisfy the next. The workbook comes from the data folder beside the test assembly.
            folder = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "calibration.xlsx"), Path.Combine(folder, "calibration.xlsx"));
            File.WriteAllLines(Path.Combine(folder, "model.in"), modelIn);
            // The working folder and the console writer are process-wide. Both are restored in
            // finally even when run throws, or later tests would read and write in this folder.
            string oldFolder = Environment.CurrentDirectory;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Environment.CurrentDirectory = folder;
            Console.SetOut(output);
            try
            {
                run(folder);
            }
            finally
            {
                Console.SetOut(oldOut);
                Environment.CurrentDirectory = oldFolder;
            }
            return output.ToString();
        }

        static string Convert(params string[] modelIn)
        {
            // The run must print exactly one "Finished" line. Any other message fails here, before
            // the file is read.
            string printed = InFolder(modelIn, _ => Program.Convert(), out string folder);
            Assert.Equal("Finished" + NL, printed);
            return File.ReadAllText(Path.Combine(folder, "calibration.cal"));
        }

        /// <summary>The lines after the three header lines.</summary>
        static string[] Rows(params string[] modelIn)
        {
            // Skip(3) drops the title, the row count and the column line. SkipLast(1) drops the
            // empty string left after the file's final newline.
            return Convert(modelIn).Split(NL).Skip(3).SkipLast(1).ToArray();
        }

        [Fact]
        public void Convert_WritesTheCalibrationTableAndPrintsFinished()
        {
            // The blank second line makes no row, so the count line reads 3. The relative change
            // 0.15 is written as pctchg 15.00, and CN2 as cn_f.
            string cal = Convert(
                "r__CN2.mgt 0.15",
                "",
                "v__ALPHA_BF.gw__B__CLAY__AGRL 0.5",
                "a__GW_DELAY(1-2).gw 30");

            string expected = string.Join(NL,
                Header,
                "3",
                Columns,
                "cn_f\tpctchg\t15.00\t0\t0\t0\t0\t0\t0\t0\t0\t",
                "alpha_bf\tabsval\t0.5\t3\t0\t0\t0\t0\t0\t0\t0\t",
                "\thsg\t=\t0\tB",
                "\ttexture\t=\t0\tCLAY",
                "\tlanduse\t=\t0\tAGRL",
                "gw_delay\tabschg\t30\t0\t1\t2\t0\t0\t0\t0\t0\t",
                "");
            Assert.Equal(expected, cal);
        }

        [Fact]
        public void ChangeType_VIsAbsval_RIsPctchgAsPercentage_OthersAbschg()
        {
            string[] rows = Rows("v__CN2.mgt 75", "r__CN2.mgt 0.15", "a__CN2.mgt -2");

            Assert.StartsWith("cn_f\tabsval\t75\t", rows[0]);
            Assert.StartsWith("cn_f\tpctchg\t15.00\t", rows[1]);
            Assert.StartsWith("cn_f\tabschg\t-2\t", rows[2]);
            // Under a comma-decimal culture the percentage still reads 15.00, with a dot.
            Samples.InCommaCulture(() => Assert.StartsWith("cn_f\tpctchg\t15.00\t", Rows("r__CN2.mgt 0.15")[0]));
        }

        [Fact]
        public void Conditions_FollowTheRowAndCondTotCountsThem()
        {
            // Group C, texture LOAM, landuse PAST and slope 0-8 give COND_TOT 4, with the slope
            // written as "< 8". Subbasins 1-3 appear as NUMB_TOT 2 followed by 1 and -3. The
            // second command leaves the group and texture fields empty, so only landuse counts.
            string[] rows = Rows("v__CN2.mgt__C__LOAM__PAST__1-3__0-8 70", "v__CN2.mgt______PAST 70");

            Assert.Equal(new[]
            {
                "cn_f\tabsval\t70\t4\t0\t0\t0\t0\t0\t0\t2\t1\t-3",
                "\thsg\t=\t0\tC",
                "\ttexture\t=\t0\tLOAM",
                "\tlanduse\t=\t0\tPAST",
                "\tslope\t<\t8",
                "cn_f\tabsval\t70\t1\t0\t0\t0\t0\t0\t0\t0\t",
                "\tlanduse\t=\t0\tPAST",
            }, rows);
        }

        [Fact]
        public void BracesOnCropAndPestLines_AreThePlantOrPestCondition()
        {
            string[] rows = Rows("v__BLAI{corn}.CROP.DAT 3", "r__SKOC{atrazine}.pest.dat 0.1");

            Assert.Equal(new[]
            {
                "blai\tabsval\t3\t1\t0\t0\t0\t0\t0\t0\t0\t",
                "\tplant\t=\t0\tcorn",
                "skoc\tpctchg\t10.00\t1\t0\t0\t0\t0\t0\t0\t0\t",
                "\tpest\t=\t0\tatrazine",
            }, rows);
        }

        [Fact]
        public void LayerAndDayRanges_GiveOneRowForEachPair()
        {
            // Two layer groups times two day ranges give four rows, with layers as the outer loop.
            // A seven-digit date splits into year and day: 2001150 becomes 2001 and 150. The
            // single date 2002001 fills both ends with 2002 and 001.
            string[] rows = Rows("a__CN2(1-3,5){2001150-2001160,2002001}.mgt 2");

            Assert.Equal(new[]
            {
                "cn_f\tabschg\t2\t0\t1\t3\t2001\t2001\t150\t160\t0\t",
                "cn_f\tabschg\t2\t0\t1\t3\t2002\t2002\t001\t001\t0\t",
                "cn_f\tabschg\t2\t0\t5\t5\t2001\t2001\t150\t160\t0\t",
                "cn_f\tabschg\t2\t0\t5\t5\t2002\t2002\t001\t001\t0\t",
            }, rows);
        }

        [Fact]
        public void ClimateLines_TakeTheirParenthesesAsNumbers()
        {
            // For these files the parentheses go to NUMB_TOT and the entries after it, not to the
            // layer columns. (1-2) gives 2, 1, -2; (3) gives 1, 3; (2,4) gives 2, 2, 4.
            string[] rows = Rows("r__precipitation(1-2).pcp 0.1", "a__MAXTEMP(3).tmp 1", "a__mintemp(2,4).tmp -1");

            Assert.Equal(new[]
            {
                "precipitation\tpctchg\t10.00\t0\t0\t0\t0\t0\t0\t0\t2\t1\t-2",
                "maxtemp\tabschg\t1\t0\t0\t0\t0\t0\t0\t0\t1\t3",
                "mintemp\tabschg\t-1\t0\t0\t0\t0\t0\t0\t0\t2\t2\t4",
            }, rows);
        }

        [Fact]
        public void Main_WithoutItsMarker_WritesAndPrintsNothing()
        {
            // The entry point is invoked by reflection with no arguments. Unlike Program.Convert,
            // this run must print nothing and create no calibration.cal.
            MethodInfo main = typeof(Program).Assembly.EntryPoint;

            string printed = InFolder(new[] { "v__CN2.mgt 75" }, _ => main.Invoke(null, new object[] { new string[0] }), out string folder);

            Assert.Equal("", printed);
            Assert.False(File.Exists(Path.Combine(folder, "calibration.cal")));
        }
    }
}
