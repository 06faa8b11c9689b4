/*
 * Writes small fixed-width model files into a temp folder, opens each one through
 * SwatFile.CreateFile, and reads values back with parameter specs. In a spec, braces select record
 * numbers, dates or operation filters, and parentheses select climate stations. Each test also
 * pins the exact error messages for missing or out-of-range selectors. One management test writes
 * a value back and compares every other line. The last tests cover name listings and the file's
 * own filter expressions.
 */
using SWATFilesEditor;
using SWATFilesEditor.Files;
using SWATFilesEditor.Files.Management;
using SWATFilesEditor.Files.OPS;
using Xunit;
using MgtType = SWATFilesEditor.Files.Management.Operations.OperationType;
using OpsType = SWATFilesEditor.Files.OPS.Operations.OperationType;

namespace SWAT.Tests
{
    /// <summary>
    /// Table, climate, management and operation records, listings and filters.
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and can
        /// reuse names like crop.dat.
        /// </summary>
        readonly string folder = Samples.Folder();

        static string[] Values(SwatFile file, string spec)
        {
            return file.GetParameters(spec).Select(p => p.Value).ToArray();
        }

        static string Message(Action action)
        {
            // Assert.Throws matches the exact type, so these errors must be a plain Exception, not
            // a subclass.
            return Assert.Throws<Exception>(action).Message;
        }

        static string[] Crop(int number, string blai)
        {
            // One crop record is five lines: the number line, then four value lines, with blai
            // third on the second line.
            return new[]
            {
                "   " + number + "  AGRL    4",
                "  33.50  0.45  " + blai + "  0.15  0.05  0.50  0.95  0.70  1.00  2.00",
                "  30.00  11.00  1.65  0.25  0.06  0.03  0.01  0.05  0.01  0.00",
                "   0.20  0.20  1.00  1.00  0.75  8.00  660.0  16.0  0.05  0.75",
                "   0.00   0  0.00  0.65  0.10  0.40  0.20",
            };
        }

        [Fact]
        public void CropAndPlantRecords_TakeFiveLinesEach()
        {
            // Two records make ten lines. BLAI{1-2} reads the third value of each record's second
            // line and returns it with six decimals.
            SwatFile crop = SwatFile.CreateFile(Samples.Write(folder, "crop.dat", Crop(1, "3.00").Concat(Crop(2, "4.00")).ToArray()));
            SwatFile plant = SwatFile.CreateFile(Samples.Write(folder, "plant.dat", Crop(1, "5.00")));

            Assert.Equal(new[] { "3.000000", "4.000000" }, Values(crop, "BLAI{1-2}"));
            // ICNUM{2} is the record number 2, and IDC{1} is the 4 at the end of record 1's first
            // line.
            Assert.Equal(new[] { "2", "4" }, Values(crop, "ICNUM{2}").Concat(Values(crop, "IDC{1}")));
            Assert.Equal(new[] { "5.000000" }, Values(plant, "BLAI{1}"));
            // Number 3 is past the two records. A selector that is not a number, or no selector at
            // all, gives the prompt message instead.
            Assert.Equal("CROP number \"3\" does not exist, There are only (2) CROPs", Message(() => Values(crop, "BLAI{3}")));
            Assert.Equal("Please input the CROP number", Message(() => Values(crop, "BLAI{x}")));
            Assert.Equal("Please input the CROP number", Message(() => Values(plant, "BLAI")));
        }

        static string Fert(int number, string name, string fminn)
        {
            // The number takes 4 columns, then a space, the name 8 and FMINN 8. So FERTNM{2} comes
            // back as "Elem-P  ", keeping its padding.
            return number.ToString().PadLeft(4) + " " + name.PadRight(8) + fminn.PadLeft(8) + "   0.000   0.000   0.000   0.000   0.000   0.000   0.000";
        }

        [Fact]
        public void FertAndTillRecords_TakeOneLineEach()
        {
            SwatFile fert = SwatFile.CreateFile(Samples.Write(folder, "fert.dat", Fert(1, "Elem-N", "1.000"), Fert(2, "Elem-P", "0.500")));
            SwatFile till = SwatFile.CreateFile(Samples.Write(folder, "till.dat", Fert(1, "FALLPLOW", "0.250")));

            Assert.Equal(new[] { "1.000", "0.500" }, Values(fert, "FMINN{1-2}"));
            Assert.Equal(new[] { "Elem-P  " }, Values(fert, "FERTNM{2}"));
            Assert.Equal(new[] { "0.250" }, Values(till, "FMINN{1}"));
            Assert.Equal("Fertilizer number \"3\" does not exist, There are only (2) Fertilizer(s) in the database.", Message(() => Values(fert, "FMINN{3}")));
            Assert.Equal("Please input the Fertilizer number", Message(() => Values(fert, "FMINN")));
            Assert.Equal("Please input the Fertilizer number", Message(() => Values(till, "FMINN{a}")));
        }

        [Fact]
        public void PestUrbanAndChmPesticideRecords()
        {
            // Names are padded to 20 characters, so SKOC starts at the same column in every row.
            SwatFile pest = SwatFile.CreateFile(Samples.Write(folder, "pest.dat",
                "  1 2,4-D".PadRight(20) + "    1000.0 0.45",
                "  2 ATRAZINE".PadRight(20) + "     100.0 0.50"));
            // An urban record is two lines. FIMP is the first value past column 64 on the first
            // line, and URBCN2 is the last value on the second line.
            SwatFile urban = SwatFile.CreateFile(Samples.Write(folder, "urban.dat",
                "  1 URHD High Density".PadRight(64) + "   0.600   0.440",
                "       2.000   0.180 225.000   0.750   0.550   0.223   0.700  98.0",
                "  2 URMD Medium Density".PadRight(64) + "   0.380   0.300",
                "       2.000   0.180 225.000   0.750   0.550   0.223   0.700  98.0"));
            SwatFile chm = SwatFile.CreateFile(Samples.Write(folder, "000010001.chm", Samples.Lines(
                (12, "  1    0.00    0.50    0.00"), (13, "  2    0.00    0.75    0.00"))));

            Assert.Equal(new[] { "1000.0", "100.0" }, Values(pest, "SKOC{1-2}"));
            Assert.Equal(new[] { "0.600", "0.380" }, Values(urban, "FIMP{1-2}"));
            Assert.Equal(new[] { "98.0" }, Values(urban, "URBCN2{2}"));
            Assert.Equal(new[] { "0.500000", "0.750000" }, Values(chm, "SOLPST{1-2}"));
            Assert.Equal("The Specified pesticide number is out of range", Message(() => Values(chm, "SOLPST{3}")));
            Assert.Equal("The Specified pesticide number is out of range", Message(() => Values(chm, "SOLPST{0}")));
            Assert.Equal("The Specified pesticide number is out of range", Message(() => Values(pest, "SKOC{3}")));
            Assert.Equal("There is no pesticide number specified!", Message(() => Values(pest, "SKOC")));
            Assert.Equal("URBAN number \"3\" does not exist, There are only (2) URBUN areas", Message(() => Values(urban, "FIMP{3}")));
            Assert.Equal("Please input the URBAN number", Message(() => Values(urban, "FIMP")));
        }

        /// <summary>
        /// Four header lines come before the daily rows. Each row is a seven-digit date followed by
        /// one five-character field per station, so "1.5-99.0" is two fields.
        /// </summary>
        static readonly string[] ClimateHeader = { "Station  pcp1,pcp2", "Lati    41.5 41.6", "Long   -93.5-93.6", "Elev     300  310" };

        [Fact]
        public void Precipitation_ByDateRangeAndStation()
        {
            SwatFile pcp = SwatFile.CreateFile(Samples.Write(folder, "pcp1.pcp", ClimateHeader.Concat(new[]
            {
                "2001001  0.0 12.3", "2001002  1.5-99.0", "2001003 20.0  4.2",
            }).ToArray()));

            Assert.Equal(new[] { "12.3", "-99.0", "4.2" }, Values(pcp, "Precipitation(2){2001001-2001003}"));
            // Empty parentheses take every station for that date, and -99.0 is kept as read.
            Assert.Equal(new[] { "1.5", "-99.0" }, Values(pcp, "precipitation(){2001002}"));
            Assert.Equal("Can not find specified date:\"2001005\"!", Message(() => Values(pcp, "Precipitation(1){2001005}")));
            Assert.StartsWith("Date length should be equal to 7", Message(() => Values(pcp, "Precipitation(1){200101}")));
            Assert.Equal("There is no Precipitation date range specified!", Message(() => Values(pcp, "Precipitation(1)")));
            Assert.Equal("There is no Precipitation column specified!", Message(() => Values(pcp, "Precipitation{2001001}")));
            Assert.Equal("Can not find parameter:\"Rain\"", Message(() => Values(pcp, "Rain(1){2001001}")));
        }

        [Fact]
        public void Temperature_ByDateRangeAndStation_LeavesOutMissingReadings()
        {
            // Each station has a max field and then a min field; station 2's min on 2001001 is
            // -99.0.
            SwatFile tmp = SwatFile.CreateFile(Samples.Write(folder, "tmp1.tmp", ClimateHeader.Concat(new[]
            {
                "2001001 25.0 10.0 24.0-99.0", "2001002 26.5 11.0 25.0  9.5",
            }).ToArray()));

            // Values run date by date, then station by station. Over both days, MINTEMP(2) drops
            // the -99.0 reading and yields only 9.5.
            Assert.Equal(new[] { "25.0", "24.0", "26.5", "25.0" }, Values(tmp, "MAXTEMP(){2001001-2001002}"));
            Assert.Equal(new[] { "9.5" }, Values(tmp, "MINTEMP(2){2001001-2001002}"));
            Assert.Equal("Can not find the specified date:\"2001003\"!", Message(() => Values(tmp, "MINTEMP(1){2001003}")));
            Assert.StartsWith("Date length should be equal to 7", Message(() => Values(tmp, "MINTEMP(1){20010010}")));
            Assert.Equal("There is no Temperature date range specified!", Message(() => Values(tmp, "MAXTEMP(1)")));
            Assert.Equal("There is no Temperature column specified!", Message(() => Values(tmp, "MAXTEMP{2001001}")));
        }

        static string MgtOperation(int month, int day, int code, string plantId, string value)
        {
            // Widths are month 2, day 2, heat fraction 8, type code 2 and plant id 4, then two
            // blank fields and the value in 12.
            return $" {month,2} {day,2} {"0.150",8} {code,2} {plantId,4} {"",3} {"",2} {value,12}";
        }

        string Mgt()
        {
            var header = Enumerable.Range(1, 30).Select(line => (line, line == 1 ? Samples.Title : "")).ToList();
            header[10] = (11, Samples.Labelled("75.00", "CN2"));
            header[28] = (29, Samples.Labelled("2", "NROT"));
            header[29] = (30, "Operation Schedule:");
            // Rotation 1 has a type-1 row for plant 52 and a type-5 row. Rotation 2 has type-1
            // rows for plants 18 and 52 and a type-8 row. Each year ends with a line holding only
            // 0.
            return Samples.Write(folder, "000010001.mgt", Samples.Lines(header.ToArray()).Concat(new[]
            {
                MgtOperation(4, 15, 1, "52", "1500.00000"),
                MgtOperation(10, 1, 5, "", "0.00000"),
                "                 0",
                MgtOperation(5, 1, 1, "18", "1800.00000"),
                MgtOperation(5, 20, 1, "52", "1200.00000"),
                MgtOperation(11, 1, 8, "", ""),
                "                 0",
            }).ToArray());
        }

        [Fact]
        public void ManagementOperations_ByRotationTypeAndFilter()
        {
            SwatFile mgt = SwatFile.CreateFile(Mgt());

            // The spec reads {rotation,type[,filter]}. [] matches every rotation, so all three
            // type-1 rows match. 2 keeps rotation 2 only, and PLANT_ID=52 keeps rows whose plant
            // id is 52.
            Assert.Equal(new[] { "1500.00000", "1800.00000", "1200.00000" }, Values(mgt, "HEAT_UNITS{[],1}"));
            Assert.Equal(new[] { "1800.00000", "1200.00000" }, Values(mgt, "HEAT_UNITS{2,1}"));
            Assert.Equal(new[] { "1500.00000", "1200.00000" }, Values(mgt, "HEAT_UNITS{[],1,PLANT_ID=52}"));
            // HEAT_UNITS=1800 matches 1800.00000 as a number, also under a comma-decimal culture.
            Samples.InCommaCulture(() => Assert.Equal(new[] { "1800.00000" }, Values(mgt, "HEAT_UNITS{[],1,HEAT_UNITS=1800}")));
            Assert.Equal(new[] { "0.00000" }, Values(mgt, "CNOP{[1],5}"));
            Assert.Equal(new[] { "75.000000" }, Values(mgt, "CN2"));
            // Rotation 3 exceeds NROT = 2. A filter without '=' and a parameter the type-5
            // operation lacks also throw.
            Assert.StartsWith("The rotaion number \"3\" is ", Message(() => Values(mgt, "HEAT_UNITS{3,1}")));
            Assert.Equal("Operation filter \"PLANT_ID\" format is incorrect", Message(() => Values(mgt, "HEAT_UNITS{[],1,PLANT_ID}")));
            Assert.Equal("Parameter \"HEAT_UNITS\" not found in \"HarvestAndKill\" operation!", Message(() => Values(mgt, "HEAT_UNITS{[],5}")));
        }

        [Fact]
        public void ManagementOperation_SetAndSave_ChangesOnlyThatField()
        {
            string path = Mgt();
            string[] before = File.ReadAllLines(path);
            SwatFile mgt = SwatFile.CreateFile(path);

            // Thirty header lines plus three schedule lines put the plant-18 row at index 33. The
            // value 2000 is written back as 2000.00000 in the same 12-character column, and every
            // other line must stay identical.
            mgt.GetParameters("HEAT_UNITS{2,1,PLANT_ID=18}").Single().Value = "2000";
            mgt.Save();

            string[] after = File.ReadAllLines(path);
            Assert.Equal(MgtOperation(5, 1, 1, "18", "2000.00000"), after[33]);
            after[33] = before[33];
            Assert.Equal(before, after);
        }

        static string Ops(int month, int day, int year, int code, string first, string second)
        {
            // Widths are month, day, year 4, type code and three blank fields, then the first
            // value in 12 and the second in 6.
            return $" {month,2} {day,2}     {year,4} {code,2} {"",4} {"",3} {"",6} {first,12} {second,6}";
        }

        [Fact]
        public void Operations_ByDateTypeAndFilter_StopAtTheEndRecord()
        {
            // The all-zero row ends the schedule, so the 2004 row after it is never read.
            string[] lines =
            {
                Samples.Title,
                Ops(6, 1, 2001, 2, "1000.00000", "24.00"),
                Ops(6, 1, 2002, 1, "0.50000", "70.00"),
                Ops(7, 1, 2003, 2, "1200.00000", "48.00"),
                Ops(0, 0, 0, 0, "", ""),
                Ops(8, 1, 2004, 2, "900.00000", "12.00"),
            };
            SwatFile ops = SwatFile.CreateFile(Samples.Write(folder, "000010001.ops", lines));

            Assert.Equal(new[] { "1000.00000", "1200.00000" }, Values(ops, "DRAIN_D{[],[],[],2}"));
            Assert.Equal(new[] { "1200.00000" }, Values(ops, "DRAIN_D{7,1,[],2}"));
            // The spec reads {month,day,year,type[,filter]}. Range 2001-2002 keeps only 2001's
            // type-2 row, because the 2002 row is type 1.
            Assert.Equal(new[] { "1000.00000" }, Values(ops, "DRAIN_D{[],[],2001-2002,2}"));
            // DRAIN_T is the second value, so =48 keeps only the 2003 row.
            Assert.Equal(new[] { "1200.00000" }, Values(ops, "DRAIN_D{[],[],[],2,DRAIN_T=48}"));
            Samples.InCommaCulture(() => Assert.Equal(new[] { "1200.00000" }, Values(ops, "DRAIN_D{[],[],[],2,DRAIN_T=48}")));
            Assert.Equal(new[] { "0.50000" }, Values(ops, "TERR_P{[],[],[],1}"));
            Assert.Equal("Operation filter \"DRAIN_T\" format is incorrect", Message(() => Values(ops, "DRAIN_D{[],[],[],2,DRAIN_T}")));

            // A blank line in place of the zero row also ends the schedule, giving the same two
            // values.
            lines[4] = "";
            ops = SwatFile.CreateFile(Samples.Write(folder, "000010002.ops", lines));
            Assert.Equal(new[] { "1000.00000", "1200.00000" }, Values(ops, "DRAIN_D{[],[],[],2}"));
        }

        [Fact]
        public void MockParameters_ListNamesWithoutAFile()
        {
            // Listing names does not depend on content: crop.dat holds one word and still lists 39
            // parameters.
            SwatFile crop = SwatFile.CreateFile(Samples.Write(folder, "crop.dat", "crop"));
            SwatFile bsn = SwatFile.CreateFile(Samples.Write(folder, "basins.bsn", Samples.Title));

            Assert.Equal(39, crop.CreateMockParameters().Count);
            Assert.Contains("BLAI", crop.CreateMockParameters().Select(p => p.Name));
            Assert.Contains("ESCO", bsn.CreateMockParameters().Select(p => p.Name));

            // There is one entry per operation type, except the end-of-year flag here and the end
            // flag for operations.
            var management = MgtFile.CreateMockOperationsParameters();
            Assert.Equal(16, management.Count);
            Assert.False(management.ContainsKey(MgtType.EndOfYearRotationFlag));
            Assert.Contains("HEAT_UNITS", management[MgtType.Planting].Select(p => p.Name));

            var operations = OPSFile.CreateMockOperationsParameters();
            Assert.Equal(10, operations.Count);
            Assert.False(operations.ContainsKey(OpsType.EndOfOperationsFileFlag));
            Assert.Contains("DRAIN_D", operations[OpsType.TileDrainage].Select(p => p.Name));
        }

        [Fact]
        public void InternalFilter_TestsTheFilesOwnParameters()
        {
            SwatFile mgt = SwatFile.CreateFile(Mgt());

            // Bracketed names take the file's own values, CN2 = 75 and NROT = 2. [nrot] does not
            // throw, and 2 > 2 is false. 1 = 1 needs no names.
            Assert.True(mgt.IsInInternalFilterConditions("[CN2] > 70"));
            Assert.False(mgt.IsInInternalFilterConditions("[CN2] > 80"));
            Assert.True(mgt.IsInInternalFilterConditions("[CN2] > 70 AND [NROT] = 2"));
            Assert.False(mgt.IsInInternalFilterConditions("[CN2] > 70 AND [nrot] > 2"));
            Assert.True(mgt.IsInInternalFilterConditions("1 = 1"));
            // An unknown name throws KeyNotFoundException. Comparing 75 with a string gives false
            // instead.
            Assert.Throws<KeyNotFoundException>(() => mgt.IsInInternalFilterConditions("[XYZ] > 1"));
            Assert.False(mgt.IsInInternalFilterConditions("[CN2] > 'high'"));
        }
    }
}
