/*
 * Tests for SwatFile. CreateFile picks a typed class from the file name and parses its title.
 * GetParameters finds fields by name, by index or by index range. Setting Value and then calling
 * Save rewrites only that field. ValidateFiles checks every label in a folder. The static Storage,
 * BackupStorage and TargetSWATVersion properties change where nine-digit files are kept and which
 * line layouts apply, so each test that sets one puts it back in a finally block.
 */
using FileMap.FileSystem;
using Jalmevio.SWEdit.Utils;
using SWATFilesEditor;
using SWATFilesEditor.Files;
using SWATFilesEditor.Files.Management;
using SWATFilesEditor.Files.OPS;
using Xunit;

namespace SWAT.Tests
{
    /// <summary>
    /// Opening, reading, writing, saving and validating files.
    /// </summary>
    public class SwatFileTests
    {
        /// <summary>
        /// Each sample name is paired with the exact class CreateFile must return. The mixed-case
        /// "Urban.dat" and ".HRU" entries require the name match to accept those spellings.
        /// </summary>
        static readonly (string Name, Type Type)[] Types =
        {
            ("000010001.chm", typeof(CHMFile)), ("file.cio", typeof(FILE_CIOFile)), ("crop.dat", typeof(CROP_DAT)),
            ("Urban.dat", typeof(URBAN_DAT)), ("fert.dat", typeof(FERT_DAT)), ("plant.dat", typeof(PLANT_DAT)),
            ("pest.dat", typeof(PEST_DATFile)), ("till.dat", typeof(TILL_DAT)), ("000010001.gw", typeof(GWFile)),
            ("000010001.HRU", typeof(HRUFile)), ("000010001.lwq", typeof(LWQFile)), ("000010001.pnd", typeof(PNDFile)),
            ("000010001.res", typeof(RESFile)), ("000010001.sol", typeof(SOLFile)), ("000010001.swq", typeof(SWQFile)),
            ("000010001.wgn", typeof(WGNFile)), ("000010001.wus", typeof(WUSFile)), ("basins.wwq", typeof(WWQFile)),
            ("000010001.rte", typeof(RTEFile)), ("000010001.mgt", typeof(MgtFile)), ("basins.bsn", typeof(BSNFile)),
            ("000010001.sub", typeof(SUBFile)), ("pcp1.pcp", typeof(PCPFile)), ("tmp1.tmp", typeof(TMPFile)),
            ("000010001.sep", typeof(SEPFile)), ("000010001.sno", typeof(SNOFile)), ("000010001.ops", typeof(OPSFile)),
            ("000010001.sdr", typeof(SDRFile)),
        };

        [Fact]
        public void CreateFile_OpensTheClassOfEachNameAndReadsItsTitle()
        {
            string folder = Samples.Folder();
            foreach (var (name, type) in Types)
            {
                // Every sample gets the same Samples.Title first line, so each class must parse
                // subbasin 1, landuse AGRL, soil 510011 and slope 0-2 from it.
                SwatFile file = SwatFile.CreateFile(Samples.Write(folder, name, Samples.Title));

                Assert.IsType(type, file);
                Assert.Equal(("1", "AGRL", "510011", "0-2"), (file.Title.Subbasin, file.Title.Landuse, file.Title.Soil, file.Title.Slope));
            }
        }

        [Fact]
        public void CreateFile_RefusesUnsupportedNamesAndABlankTitle()
        {
            string folder = Samples.Folder();

            // "x.xyz" is never written, yet the error is the unsupported-name message, so the name
            // is checked before the file is touched. "soil.dat" exists but is still refused,
            // because the ".dat" extension alone does not make a name supported.
            Assert.Equal("The file \"x.xyz\" is not supported", Assert.Throws<Exception>(() => SwatFile.CreateFile(Path.Combine(folder, "x.xyz"))).Message);
            Assert.Equal("The file \"soil.dat\" is not supported", Assert.Throws<Exception>(() => SwatFile.CreateFile(Samples.Write(folder, "soil.dat", Samples.Title))).Message);
            // A title line of only spaces passes the name check and fails header parsing.
            Assert.Equal("Invalid file header", Assert.Throws<Exception>(() => SwatFile.CreateFile(Samples.Write(folder, "basins.bsn", "   "))).Message);
        }

        static string Sol(string folder)
        {
            // Layer values start at column 28, twelve characters each.
            return Samples.Write(folder, "000010001.sol", Samples.Lines(
                (4, " Maximum rooting depth(m) :     1500.00"),
                (11, " Ksat. (est.)      [mm/hr]:".PadRight(27) + "12.50".PadLeft(12) + "3.40".PadLeft(12))));
        }

        [Fact]
        public void GetParameters_ReadsByNameAndByColumnRange()
        {
            string folder = Samples.Folder();
            SwatFile bsn = SwatFile.CreateFile(Samples.Write(folder, "basins.bsn", Samples.Lines((0x0D, Samples.Labelled("0.950", "ESCO")))));
            SwatFile sol = SwatFile.CreateFile(Sol(folder));

            // Lookup ignores case: "esco" finds the ESCO field.
            Assert.Equal("0.950000", bsn.GetParameters("esco").Single().Value);
            // "(1-2)" expands to one parameter per layer in that range, and "()" expands to every
            // layer on the line, named with its own index.
            Assert.Equal(new[] { "12.50", "3.40" }, sol.GetParameters("SOL_K(1-2)").Select(p => p.Value));
            Assert.Equal(new[] { "SOL_K(1)", "SOL_K(2)" }, sol.GetParameters("SOL_K()").Select(p => p.Name));
            Assert.Equal("1500.00", sol.GetParameters("SOL_ZMX").Single().Value);
        }

        [Fact]
        public void GetParameters_RefusesUnknownNames()
        {
            SwatFile sol = SwatFile.CreateFile(Sol(Samples.Folder()));

            Assert.Throws<KeyNotFoundException>(() => sol.GetParameters("XYZ"));
            Assert.Equal("Parameter \"XYZ(1)\" not found!", Assert.Throws<Exception>(() => sol.GetParameters("XYZ(1)")).Message);
            Assert.Throws<Parameter.ParameterValueIsUnSpecifiedException>(() => sol.GetParameters("SOL_K(3)").Single().Value);
        }

        /// <summary>
        /// The file is reopened from its path on each call, so every edit starts from what the
        /// previous Save wrote. The line argument is 1-based.
        /// </summary>
        static string SetAndSave(string path, string spec, string value, int line)
        {
            SwatFile file = SwatFile.CreateFile(path);
            file.GetParameters(spec).Single().Value = value;
            file.Save();
            return File.ReadAllLines(path)[line - 1];
        }

        [Fact]
        public void SetValueAndSave_WritesEachKindOfField()
        {
            string folder = Samples.Folder();
            string bsn = Samples.Write(folder, "basins.bsn", Samples.Lines((0x0B, Samples.Labelled("1", "IPET")), (0x0D, Samples.Labelled("0.950", "ESCO"))));
            string gw = Samples.Write(folder, "000010001.gw", Samples.Lines((5, Samples.Labelled("0.048", "ALPHA_BF"))));
            string wgn = Samples.Write(folder, "000010001.wgn", Samples.Lines((5, "  1.50  2.50  3.50")));
            string res = Samples.Write(folder, "000010001.res", Samples.Lines((16, "   10.0   20.0   30.0")));

            // "0.8" is written as "0.800000", right-aligned in 16 characters before the label. The
            // integer IPET field turns "3.6" into 4, so writing rounds rather than truncates.
            Assert.Equal("        0.800000    | ESCO : test", SetAndSave(bsn, "ESCO", "0.8", 0x0D));
            Assert.Equal("               4    | IPET : test", SetAndSave(bsn, "IPET", "3.6", 0x0B));
            Assert.Equal("        0.500000    | ALPHA_BF : test", SetAndSave(gw, "ALPHA_BF", "0.5", 5));
            // TMPMX(2) replaces only the second six-character column, and the values on either
            // side keep their text.
            Assert.Equal("  1.50 -5.25  3.50", SetAndSave(wgn, "TMPMX(2)", "-5.25", 5));
            Assert.Equal(" Ksat. (est.)      [mm/hr]:       12.50        7.50", SetAndSave(Sol(folder), "SOL_K(2)", "7.5", 11));
            // The result replaces "20.0" with "25" without padding it back to the old width, so
            // the line ends up two characters shorter.
            Assert.Equal("   10.0   25   30.0", SetAndSave(res, "OFLOWMX(2)", "25", 16));
            // Opening the saved file again proves that Save persisted the value.
            Assert.Equal("0.800000", SwatFile.CreateFile(bsn).GetParameters("ESCO").Single().Value);
            // The same write under Samples.InCommaCulture must still use a dot as the decimal
            // separator.
            Samples.InCommaCulture(() => Assert.Equal("        0.700000    | ESCO : test", SetAndSave(bsn, "ESCO", "0.7", 0x0D)));

            // A fixed position with no format reads and writes the rest of the line.
            SwatFile wgnFile = SwatFile.CreateFile(wgn);
            Parameter rest = new Parameter(wgnFile, 5, 8);
            Assert.Equal("-5.25  3.50", rest.Value);
            rest.Value = "9";
            Assert.Equal("  1.50 9", wgnFile.Lines[4]);
        }

        [Fact]
        public void SetValue_RefusesAValueTooWideForItsField_AndBadFormatsThrow()
        {
            SwatFile wgn = SwatFile.CreateFile(Samples.Write(Samples.Folder(), "000010001.wgn", Samples.Lines((5, "  1.50  2.50  3.50"))));
            Parameter month = wgn.GetParameters("TMPMX(2)").Single();

            // TMPMX(2) uses f6.2. "1234.5" in that format is "1234.50", seven characters, so the
            // write is refused and the line stays as it was.
            Assert.Throws<ArgumentOutOfRangeException>(() => month.Value = "1234.5");
            Assert.Equal("  1.50  2.50  3.50", wgn.Lines[4]);
            // The constructor refuses "f6.0", and a bad F90Format assignment throws while leaving
            // the previous "f6.2" in place.
            Assert.Equal("Format is wrong", Assert.ThrowsAny<Exception>(() => new Parameter(wgn, 5, 1, "f6.0")).Message);
            Assert.Equal("Format is wrong", Assert.ThrowsAny<Exception>(() => month.F90Format = "ix").Message);
            Assert.Equal("f6.2", month.F90Format);
        }

        /// <summary>
        /// Names written with Samples.WriteLabelled for the validation test. They use subbasin
        /// 000010000, unlike the 000010001 samples above.
        /// </summary>
        static readonly string[] Validated =
        {
            "000010000.chm", "file.cio", "crop.dat", "urban.dat", "pest.dat", "000010000.gw", "000010000.hru", "000010000.lwq",
            "000010000.pnd", "000010000.res", "000010000.sol", "000010000.swq", "000010000.wgn", "000010000.wus", "basins.wwq",
            "000010000.rte", "000010000.mgt", "000010000.sub", "pcp1.pcp", "tmp1.tmp", "000010000.sep", "000010000.sno",
            "basins.bsn", "000010000.sdr",
        };

        [Fact]
        public void ValidateFiles_PassesWhenEveryLabelMatches_AndReportsTheFirstMismatch()
        {
            string folder = Samples.Folder();
            foreach (string name in Validated)
                Samples.WriteLabelled(folder, name);
            // The same two arrays are passed by reference to every ValidateFiles call below.
            string[] validate = null, inValidated = null;

            // With every label matching, the call must return without throwing.
            SwatFile.ValidateFiles(folder, ref validate, ref inValidated);

            string gw = Path.Combine(folder, "000010000.gw");
            File.WriteAllText(gw, File.ReadAllText(gw).Replace("| ALPHA_BF :", "| GWQMN :"));
            var mismatch = Assert.Throws<FormatException>(() => SwatFile.ValidateFiles(folder, ref validate, ref inValidated));
            Assert.Contains(gw, mismatch.Message);
            Assert.Contains("Parameter 'ALPHA_BF' does not exist at line '5', it is: 'GWQMN'", mismatch.Message);

            // The gw file is written again so that only the hru change below can cause the
            // failure.
            Samples.WriteLabelled(folder, "000010000.gw");
            string hru = Path.Combine(folder, "000010000.hru");
            // Only the value changes here while the label stays ESCO, so validation also rejects a
            // value it cannot read, not just a wrong label.
            File.WriteAllText(hru, File.ReadAllText(hru).Replace("               0    | ESCO", "               x    | ESCO"));
            Assert.Contains("Parameter 'ESCO'", Assert.Throws<FormatException>(() => SwatFile.ValidateFiles(folder, ref validate, ref inValidated)).Message);
        }

        static string[] GwLines(string alphaBf)
        {
            return Samples.Lines((5, Samples.Labelled(alphaBf, "ALPHA_BF")));
        }

        static string AlphaBf(string[] lines)
        {
            return lines[4].Trim().Split(' ')[0];
        }

        [Fact]
        public void Storage_HoldsNineDigitFiles_CompressedOrPlain_AndOtherNamesStayOnDisk()
        {
            // An in-memory file system replaces the disk for nine-digit names. It is keyed by bare
            // file name, while CreateFile is given a full path into the folder.
            var storage = new MemoryMappedFileSystem();
            SwatFile.Storage = storage;
            try
            {
                string folder = Samples.Folder();
                storage.WriteAllBytes("000010001.gw", CompressionHelper.Compress(GwLines("0.048")));
                SwatFile compressed = SwatFile.CreateFile(Path.Combine(folder, "000010001.gw"));
                Assert.Equal("0.048000", compressed.GetParameters("ALPHA_BF").Single().Value);
                compressed.GetParameters("ALPHA_BF").Single().Value = "0.5";
                compressed.Save();
                // The file was stored compressed, so Save writes it back compressed and it must be
                // decompressed to check the value.
                Assert.Equal("0.500000", AlphaBf(StreamHelper.ReadAllLines(new MemoryStream(CompressionHelper.Decompress(storage.ReadAllBytes("000010001.gw"))))));

                // Plain lines fail to decompress, so that file is read and written plain.
                storage.WriteAllLines("000010002.gw", GwLines("0.1"));
                SwatFile plain = SwatFile.CreateFile(Path.Combine(folder, "000010002.gw"));
                Assert.Equal("0.100000", plain.GetParameters("ALPHA_BF").Single().Value);
                plain.GetParameters("ALPHA_BF").Single().Value = "0.2";
                plain.Save();
                // A file stored as plain lines is saved back as plain lines.
                Assert.Equal("0.200000", AlphaBf(storage.ReadAllLines("000010002.gw")));
                storage.WriteAllBytes("000010003.gw", CompressionHelper.Compress(GwLines("0.3")));
                Assert.Equal("0.300000", SwatFile.CreateFile(Path.Combine(folder, "000010003.gw")).GetParameters("ALPHA_BF").Single().Value);
                // No nine-digit file lands in the folder on disk while Storage is set.
                Assert.Empty(Directory.GetFiles(folder));

                string bsn = Samples.Write(folder, "basins.bsn", Samples.Lines((0x0D, Samples.Labelled("0.950", "ESCO"))));
                Assert.Equal("        0.800000    | ESCO : test", SetAndSave(bsn, "ESCO", "0.8", 0x0D));
                // basins.bsn lacks a nine-digit name, so it is read and saved on disk and never
                // appears in storage.
                Assert.Throws<FileNotFoundException>(() => storage.ReadAllBytes("basins.bsn"));
            }
            finally
            {
                // Storage is cleared so that tests running later use the disk again.
                SwatFile.Storage = null;
            }
        }

        [Fact]
        public void BackupStorage_HoldsNineDigitFilesOfAFolderNamedBackup()
        {
            var backup = new MemoryMappedFileSystem();
            // A nine-digit file whose folder is named Backup is read from and saved to
            // BackupStorage, keyed by bare file name and kept compressed.
            SwatFile.BackupStorage = backup;
            try
            {
                backup.WriteAllBytes("000010001.gw", CompressionHelper.Compress(GwLines("0.048")));
                SwatFile file = SwatFile.CreateFile(Path.Combine(Samples.Folder(), "Backup", "000010001.gw"));
                file.GetParameters("ALPHA_BF").Single().Value = "0.3";
                file.Save();

                Assert.Equal("0.300000", AlphaBf(StreamHelper.ReadAllLines(new MemoryStream(CompressionHelper.Decompress(backup.ReadAllBytes("000010001.gw"))))));
            }
            finally
            {
                SwatFile.BackupStorage = null;
            }
        }

        [Fact]
        public void TargetSWATVersion_SelectsTheVersionLayouts()
        {
            string folder = Samples.Folder();
            SwatFile bsn = SwatFile.CreateFile(Samples.Write(folder, "basins.bsn", Samples.Lines((0x16, Samples.Labelled("1.000", "PRF_BSN")))));
            SwatFile sep = SwatFile.CreateFile(Samples.Write(folder, "000010001.sep", Samples.Lines((3, Samples.Labelled("1", "ISEP_TYP")), (4, Samples.Labelled("2", "ISEP_IYR")))));
            try
            {
                Assert.Equal("1.000000", bsn.GetParameters("PRF_BSN").Single().Value);
                Assert.Equal("1", sep.GetParameters("ISEP_TYP").Single().Value);

                SwatFile.TargetSWATVersion = SWATVersion.v2009;
                Assert.Equal("1.000000", bsn.GetParameters("PRF").Single().Value);
                Assert.Throws<KeyNotFoundException>(() => bsn.GetParameters("PRF_BSN"));
                Assert.Throws<KeyNotFoundException>(() => sep.GetParameters("ISEP_TYP"));

                SwatFile.TargetSWATVersion = SWATVersion.v2005;
                Assert.Equal("2", sep.GetParameters("ISEP_TYP").Single().Value);
            }
            finally
            {
                // v2012 is set back so that later tests do not inherit a changed layout.
                SwatFile.TargetSWATVersion = SWATVersion.v2012;
            }
        }
    }
}
