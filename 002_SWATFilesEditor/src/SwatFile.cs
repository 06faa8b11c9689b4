/*
 * Loads one SWAT input file into an array of lines when an instance is built, lets subclasses
 * describe where each named value sits through CreateParameters, and writes the same array back on
 * Save. Reading and saving follow the same routing. Nine-digit file names go through the static
 * memory-mapped storages when either storage is set, compressed or plain; every other file uses
 * the disk. IsInInternalFilterConditions evaluates a bracketed filter against this file's values
 * using a one-row DataTable. CreateFile picks the subclass from the extension, and ValidateFiles
 * uses it to check a fixed set of files in a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using FileMap.FileSystem;
using System.Data;
using Jalmevio.SWEdit.Utils;
using SWATFilesEditor.Filtering;

namespace SWATFilesEditor
{
    public class SwatFile : IParameterDataSource
    {
        #region properties

        /// <summary>
        /// Static and shared by every instance. Subclasses read it each time they build their
        /// dictionary, so changing it affects later lookups even on files already open.
        /// </summary>
        public static SWATVersion TargetSWATVersion { get; set; }=SWATVersion.v2012;

        public SwatFileTitle Title
        {
            get { return title; }
        }
        SwatFileTitle title;
        #endregion


        /// <summary>
        /// When either storage is set, nine-digit file names are read from and saved to these
        /// stores instead of disk, keyed by the bare file name.
        /// </summary>
        public static MemoryMappedFileSystem Storage { get; set; }
        public static MemoryMappedFileSystem BackupStorage { get; set; }
        /// <summary>
        /// Read tries the compressed form first; a failed decompress marks only this file as plain,
        /// and save writes it back in the form it was read.
        /// </summary>
        private bool IsCompressedStorage = true; 
        /// <summary>
        /// Plays the same role for files read from BackupStorage.
        /// </summary>
        private bool IsBackupCompressedStorage = true;
        /// <summary>
        /// Set in the constructor from the parent folder name and used again by Save, so the file
        /// is written to the same store it came from.
        /// </summary>
        private readonly bool IsBackupFile;
        /// <summary>
        /// True only for names of exactly nine characters that are all numeric, such as
        /// "000010000.chm"; "basins.bsn" and "00001000a.hru" give false. Char.IsNumber also accepts
        /// non-ASCII numeric characters.
        /// </summary>
        private static bool IsSwatNumberFile(string fullFileName)
        {
            string nameNoExt = Path.GetFileNameWithoutExtension(fullFileName);
            if (nameNoExt.Length == 9)
            {
                foreach (char c in nameNoExt)
                {
                    if (!Char.IsNumber(c)) { return false; }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        readonly string StorageFileName = "";
        /// <summary>
        /// Passing this name makes the constructor return at once, leaving FileName and Title null
        /// and Lines as the empty array.
        /// </summary>
        public const string MockFileName= "{FC6FDBDC-2CC8-460D-B93B-88863C977BDE}";
        string[] lines = new string[] { };
        protected SwatFile(string fileName)
        {
            if (fileName== MockFileName) { return; }
            FileName = fileName;

            // Storage is used only for nine-digit names; any other name, or no storage at all,
            // reads from disk by the full path.
            if (Storage != null || BackupStorage != null)
            {
                if (IsSwatNumberFile(this.FileName))
                {
                    string DirName = Path.GetDirectoryName(fileName).ToLower();
                    // Only a folder named "backup", in any case, counts as a backup folder.
                    IsBackupFile = Path.GetFileName(DirName) == "backup";
                    // The directory is dropped, so files with the same nine-digit name in
                    // different non-backup folders map to the same storage entry.
                    StorageFileName = Path.GetFileName(fileName);
                    if (!IsBackupFile)
                    {
                        if (IsCompressedStorage)
                        {
                            try
                            {
                                // Reads the stored bytes, decompresses them and splits the result
                                // into lines; any exception here switches this instance to plain
                                // reads.
                                lines = StreamHelper.ReadAllLines(new MemoryStream(CompressionHelper.Decompress(Storage.ReadAllBytes(StorageFileName))));
                            }
                            catch
                            {
                                IsCompressedStorage = false;
                                lines = Storage.ReadAllLines(StorageFileName);
                            }
                        }
                        else
                        {
                            lines = Storage.ReadAllLines(StorageFileName);
                        }
                    }
                    else
                    {
                        if (IsBackupCompressedStorage)
                        {
                            try
                            {
                                lines = StreamHelper.ReadAllLines(new MemoryStream(CompressionHelper.Decompress(BackupStorage.ReadAllBytes(StorageFileName))));
                            }
                            catch
                            {
                                IsBackupCompressedStorage = false;
                                lines = BackupStorage.ReadAllLines(StorageFileName);
                            }
                        }
                        else
                        {
                            lines = BackupStorage.ReadAllLines(StorageFileName);
                        }
                    }
                }
                else
                {
                    lines = File.ReadAllLines(fileName);
                }
            }
            else
            {
                lines = File.ReadAllLines(fileName);
            }
            // Title is built only after lines is filled, since it is given this instance.
            title = new SwatFileTitle(this);
        }
        public string FileName { get; private set; }

        /// <summary>
        /// Mirrors the constructor's routing and writes the file in the form it was read, so a file
        /// that fell back to plain text is saved as plain text. Storage writes return early; only
        /// disk-backed files reach File.WriteAllLines.
        /// </summary>
        public void Save()
        {
            if (Storage != null || BackupStorage != null)
            {
                if (IsSwatNumberFile(this.FileName))
                {
                    if (!IsBackupFile)
                    {
                        if (IsCompressedStorage)
                        {
                            // Compresses the whole line array and replaces the stored bytes.
                            Storage.WriteAllBytes(this.StorageFileName, CompressionHelper.Compress(lines));
                        }
                        else
                        {
                            Storage.WriteAllLines(StorageFileName, lines);
                        }
                    }
                    else
                    {
                        if (IsBackupCompressedStorage)
                        {
                            BackupStorage.WriteAllBytes(this.StorageFileName, CompressionHelper.Compress(lines));
                        }
                        else
                        {
                            BackupStorage.WriteAllLines(StorageFileName, lines);
                        }
                    }
                    return;
                }
            }

            File.WriteAllLines(FileName, this.lines);
        }

        /// <summary>
        /// The base dictionary is empty and bound to this file. Subclasses add their entries to it,
        /// and it is rebuilt on every call.
        /// </summary>
        protected virtual ParameterDictionary CreateParameters()
        {
            return new ParameterDictionary(this);
        }

        /// <summary>
        /// Returns the definitions from a fresh dictionary as a list; the dictionary itself is not
        /// kept.
        /// </summary>
        public  virtual List<Parameter> CreateMockParameters()
        {
            return CreateParameters().Values.ToList();
        }

        /// <summary>
        /// Resolves a ParameterInfo against a fresh dictionary. A plain name gives a one-element
        /// array, and a name with a column selector goes through GetColumns. Any request with a
        /// category returns null, so subclasses such as CHMFile must handle categories themselves.
        /// </summary>
        private Parameter[] GetParametersInternal(ParameterInfo parameterInfo)
        {
            ParameterDictionary d = CreateParameters();
            if (!parameterInfo.HasCategory)
            {
                if (parameterInfo.HasColumn)
                {
                    var parametersWithSameFirstName = d.GetColumns(ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name), parameterInfo.Columns);
                    // With an empty or null column selector, every match is probed by reading its
                    // Value, and only those that read without throwing are kept. For example,
                    // three matches of which one fails to parse give a two-element array.
                    if (string.IsNullOrEmpty(parameterInfo.Columns))
                    {
                        List<Parameter> all = new List<Parameter>();
                        foreach (var p in parametersWithSameFirstName)
                        {
                            try
                            {
                                _ = p.Value;
                                all.Add(p);
                            }
                            catch(ParameterBase.ParameterValueIsUnSpecifiedException)
                            {

                            }
                            catch (Exception)
                            {

                            }
                        }
                        return all.ToArray();
                    }
                    else
                        return parametersWithSameFirstName;
                }
                else
                {
                    
                    // A name with neither column nor category yields exactly one entry, taken from
                    // the dictionary indexer.
                    return new Parameter[] { d[parameterInfo.Name] };
                }
            }
            return null;
        }

        public virtual Parameter[] GetParameters(ParameterInfo parameterInfo)
        {

            return GetParametersInternal(parameterInfo);
        }

        /// <summary>
        /// Parses the text into a ParameterInfo and calls the virtual overload, so subclass
        /// category handling applies.
        /// </summary>
        public Parameter[] GetParameters(string parameterInfoString)
        {
            var info = new ParameterInfo(parameterInfoString);
            return GetParameters(info);
        }



        /// <summary>
        /// Returns true when the filter has no bracketed names. Otherwise each name is looked up:
        /// more than one value throws, and no value returns false. The names become typed columns
        /// of a one-row DataTable holding this file's values, and the expression is applied as the
        /// view's RowFilter, where the same [name] syntax refers to those columns. For example,
        /// "[CN2] &gt; 60" with CN2 = 70 keeps the row and returns true.
        /// </summary>
        public bool IsInInternalFilterConditions(string conditionalFilter)
        {
            IEnumerable<string> parameters = FilterParser.ExtractParameterNames(conditionalFilter);

            if (parameters.Count() > 0)
            {

                using (DataTable tbl = new DataTable())
                {
                    var pars = parameters.ToList().ConvertAll(p => new { ParName = p, Pars = this.GetParameters(p) });
                    List<Tuple<string, Parameter>> namedParameters = new List<Tuple<string, Parameter>>();
                    pars.ForEach(pl =>
                    {
                        ValidateFilterParameter(pl.ParName, pl.Pars);
                        namedParameters.Add(new Tuple<string, Parameter>(pl.ParName, pl.Pars.Length == 0 ? null : pl.Pars[0]));
                    }
                    );
                    if (namedParameters.Exists(p => p.Item2 is null))
                    {
                        return false;
                    }
                    // Float values become double columns, Integer values become int columns, and
                    // any other type becomes string, so comparisons in the filter follow those
                    // column types.
                    var cols = namedParameters.ConvertAll(p => new DataColumn(p.Item1, p.Item2.ValueType == ParameterValueType.Float ? typeof(double) : (p.Item2.ValueType == ParameterValueType.Integer ? typeof(int) : typeof(string))));
                    tbl.Columns.AddRange(cols.ToArray());

                    DataRow row = tbl.NewRow();

                    namedParameters.ForEach(p =>
                    {
                        // Cells are keyed by the names as written in the filter, matching the
                        // columns created above.
                        row[p.Item1] = p.Item2.Value;
                    });

                    tbl.Rows.Add(row);
                    tbl.AcceptChanges();
                    try
                    {
                        // Setting RowFilter evaluates the expression. Evaluation errors such as a
                        // type mismatch become false, while a syntax error raises
                        // SyntaxErrorException, which is not an EvaluateException, and leaves the
                        // method.
                        tbl.DefaultView.RowFilter = conditionalFilter;
                    }
                    catch (EvaluateException)
                    {
                        return false;
                    }
                    // The single row either passes the filter (count 1) or not (count 0).
                    return tbl.DefaultView.Count > 0;
                }
            }
            else
            {
                return true;
            }
        }



        /// <summary>
        /// Only more than one value is rejected here; zero values are allowed and turned into a
        /// false result by the caller.
        /// </summary>
        private static void ValidateFilterParameter(string parameterName, params Parameter[] pars)
        {
            if (pars.Length > 1)
            {
                throw new Exception(parameterName + " has multiple values!");
            }
        }

        /// <summary>
        /// Returns the array itself rather than a copy, so element changes made through it are what
        /// Save writes.
        /// </summary>
        public string[] Lines
        {
            get
            {
                return lines;
            }
        }

        /// <summary>
        /// For each registered entry whose 1-based line exists, the label after '|' must equal the
        /// entry's key, ignoring case, and its Value must read without throwing. A mismatch or read
        /// error becomes a FormatException naming the file and the parameter. Entries past the end
        /// of the file and lines without a label are skipped.
        /// </summary>
        public void ValidateFileFromat()
        {
            foreach (var par in CreateParameters())
            {
                Parameter p = par.Value;
                if (lines.Length > p.LineNumber - 1)
                {
                    string ParName = ExtractParameterName(lines[p.LineNumber - 1]);
                    if (!string.IsNullOrWhiteSpace(ParName))
                    {
                        if (par.Key.ToLower() != ParName.ToLower())
                        {
                            throw new FormatException(string.Format("An Exception happened while validating file \"{0}\":\r\nParameter '{1}' does not exist at line '{2}', it is: '{3}'", this.FileName, p.Name, p.LineNumber, ParName));
                        }
                        else
                        {
                            try
                            {
                                _ = p.Value;
                            }
                            catch (Exception ex)
                            {
                                throw new FormatException(string.Format("An Exception happened while validating file \"{0}\":\r\nParameter '{1}': \r\n{2}'", this.FileName, p.Name, ex.Message));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the trimmed text between the first '|' and the next ':', so "0.500 | SURLAG :
        /// lag" gives "SURLAG". A blank line, no '|', only whitespace after it, or no ':' gives an
        /// empty string.
        /// </summary>
        public static string ExtractParameterName(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return "";
            }
            string[] parts = line.Split(new char[] { '|' });
            if (parts.Length > 1)
            {
                string part = parts[1];
                if (!string.IsNullOrWhiteSpace(part))
                {
                    parts = part.Split(new char[] { ':' });
                    if (parts.Length > 1)
                    {
                        part = parts[0];
                        if (string.IsNullOrWhiteSpace(part))
                        {
                            return "";
                        }
                        return part.Trim();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Checks a fixed list of files in path; the first file that fails to open or validate
        /// throws and stops the rest.
        /// </summary>
        public static void ValidateFiles(string path, ref string[] validate, ref string[] inValidated)
        {
            ValidateFileFormat(path, ".chm");
            ValidateFileFormat(path, "file.cio");
            ValidateFileFormat(path, "crop.dat");
            ValidateFileFormat(path, "urban.dat");
            ValidateFileFormat(path, "pest.dat");
            ValidateFileFormat(path, ".gw");
            ValidateFileFormat(path, ".hru");
            ValidateFileFormat(path, ".lwq");
            ValidateFileFormat(path, ".pnd");
            ValidateFileFormat(path, ".res");
            ValidateFileFormat(path, ".sol");
            ValidateFileFormat(path, ".swq");
            ValidateFileFormat(path, ".wgn");
            ValidateFileFormat(path, ".wus");
            ValidateFileFormat(path, "basins.wwq");
            ValidateFileFormat(path, ".rte");
            ValidateFileFormat(path, ".mgt");
            ValidateFileFormat(path, ".sub");
            ValidateFileFormat(path, "pcp1.pcp");
            ValidateFileFormat(path, "tmp1.tmp");
            ValidateFileFormat(path, ".sep");
            ValidateFileFormat(path, ".sno");
            ValidateFileFormat(path, "basins.bsn");
            ValidateFileFormat(path, ".sdr");


        }
        /// <summary>
        /// A name that is only an extension, such as ".chm", gets the prefix 000010000, giving
        /// "000010000.chm"; full names like "file.cio" are used as given.
        /// </summary>
        private static void ValidateFileFormat(string path, string name)
        {
            if (Path.GetFileNameWithoutExtension(name) == "")
            {
                name = "000010000" + name;
            }
            var f = CreateFile(Path.Combine(path, name));
            f.ValidateFileFromat();
        }
        /// <summary>
        /// Chooses the subclass from the lower-cased extension, so "000010001.HRU" becomes an
        /// HRUFile; for .dat files the lower-cased base name picks the class. Any other extension
        /// leaves s null and throws.
        /// </summary>
        public static SwatFile CreateFile(string fileName)
        {
            SwatFile s = null;
            string extension = Path.GetExtension(fileName).ToLower();
            switch (extension)
            {
                case ".chm":
                    s = new Files.CHMFile(fileName);
                    break;
                case ".cio":
                    s = new Files.FILE_CIOFile(fileName);
                    break;
                case ".dat":
                    {

                        string nameNoExt = Path.GetFileNameWithoutExtension(fileName).ToLower();
                        if (nameNoExt == "crop")
                        {
                            s = new Files.CROP_DAT(fileName);
                            break;
                        }
                        else if (nameNoExt == "urban")
                        {
                            s = new Files.URBAN_DAT(fileName);
                            break;
                        }
                        else if (nameNoExt == "fert")
                        {
                            s = new Files.FERT_DAT(fileName);
                            break;
                        }
                        else if (nameNoExt == "plant")
                        {
                            s = new Files.PLANT_DAT(fileName);
                            break;
                        }
                        else if (nameNoExt == "pest")
                        {
                            s = new Files.PEST_DATFile(fileName);
                            break;
                        }
                        else if (nameNoExt == "till")
                        {
                            s = new Files.TILL_DAT(fileName);
                            break;
                        }
                    }
                    // A .dat name other than the six listed reaches this break with s still null,
                    // so the call throws below.
                    break;
                case ".gw":
                    s = new Files.GWFile(fileName);
                    break;
                case ".hru":
                    s = new Files.HRUFile(fileName);
                    break;
                case ".lwq":
                    s = new Files.LWQFile(fileName);
                    break;
                case ".pnd":
                    s = new Files.PNDFile(fileName);
                    break;
                case ".res":
                    s = new Files.RESFile(fileName);
                    break;
                case ".sol":
                    s = new Files.SOLFile(fileName);
                    break;
                case ".swq":
                    s = new Files.SWQFile(fileName);
                    break;
                case ".wgn":
                    s = new Files.WGNFile(fileName);
                    break;
                case ".wus":
                    s = new Files.WUSFile(fileName);
                    break;
                case ".wwq":
                    s = new Files.WWQFile(fileName);
                    break;
                case ".rte":
                    s = new Files.RTEFile(fileName);
                    break;
                case ".mgt":
                    s = new Files.Management.MgtFile(fileName);
                    break;
                case ".bsn":
                    s = new Files.BSNFile(fileName);
                    break;
                case ".sub":
                    s = new Files.SUBFile(fileName);
                    break;
                case ".pcp":
                    s = new Files.PCPFile(fileName);
                    break;
                case ".tmp":
                    s = new Files.TMPFile(fileName);
                    break;
                case ".sep":
                    s = new Files.SEPFile(fileName);
                    break;
                case ".sno":
                    s = new Files.SNOFile(fileName);
                    break;
                case ".ops":
                    s = new Files.OPS.OPSFile(fileName);
                    break;
                case ".sdr":
                    s = new Files.SDRFile(fileName);
                    break;
            }
            if (s == null)
            {
                throw new Exception(string.Format("The file \"{0}\" is not supported", Path.GetFileName(fileName)));
            }
            return s;
        }

    }
}
