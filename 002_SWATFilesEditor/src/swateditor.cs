/*
 * Parses edit commands and reads, filters, validates and writes SWAT input files.
 * EditParameterCommand breaks one command into a change type, a parameter spec with optional
 * category and file name, six optional segments and a new value. The six segments are hydrologic
 * group, soil texture, landuse, subbasin, slope and conditional filter. SwatFile loads a file's
 * lines from disk or, for nine-digit names, from the shared static Storage or BackupStorage,
 * decompressing when possible, and Save writes them back by the same route. Subclasses, chosen by
 * extension in CreateFile, supply their layouts through CreateParameters, and GetParameters,
 * IsInInternalFilterConditions and ValidateFileFromat rebuild that layout on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SWATFilesEditor
{
    #region Exceptions

    /// <summary>
    /// Carries a fixed message naming the accepted values a, r and v. The null inner exception
    /// selects the base constructor overload that takes a message.
    /// </summary>
    public class MethodOutOfRangeException : ArgumentOutOfRangeException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentOutOfRangeException"/> class.
        /// </summary>
        public MethodOutOfRangeException()
            : base("The Method value must be one of the following: a, r, v.", (Exception)null)
        {

        }
    }
    #endregion

    /// <summary>
    /// Holds one parsed command. Its state is set in the constructor, and only ParameterNumber can
    /// be changed afterwards.
    /// </summary>
    public class EditParameterCommand
    {
        private ParameterInfo parameterInfo;
        /// <summary>
        /// Evaluated once per process, this decides whether the file extension is lowercased.
        /// </summary>
        private static readonly bool IsUnix = Environment.OSVersion.Platform == PlatformID.Unix;

        private string commandString = "";
        private string fileExtention = "";
        private string fileName = "";
        private string changeType = "";
        private string hydrologicGroup = "";
        private string soilTexture = "";
        private string landuse = "";
        /// <summary>
        /// The initial value is empty rather than null, so HasSubbasin works when the command has
        /// no subbasin segment.
        /// </summary>
        private string[] subbasins = new string[]{};
        private string slope = "";
        private string newValue = "";

        /// <summary>
        /// Split the string by __ to get file name and changeType
        /// The rest of the substrings can be splitted by space
        /// </summary>
        public EditParameterCommand(string editString)
        {
            this.ConditionalFilter = "";
            this.commandString = editString;
            // Only the first two non-whitespace tokens are used: the command here and the new
            // value at the end. Any later tokens are ignored.
            var match = System.Text.RegularExpressions.Regex.Match(editString, @"\S+");//there might be many groups, but first group is our parameter string
            // Segments are separated by double underscores, so "v__PAR.mgt 75" gives parts "v" and
            // "PAR.mgt". A command with no "__" has a single part, and parts[1] then throws
            // IndexOutOfRangeException.
            var parts = match.Value.Trim().Split(new string[] { "__" }, StringSplitOptions.None);
            this.changeType = parts[0].ToUpper();
            var parInfo = parts[1];
            string[] fileInfo = null;

            #region Extracting Parameter Category (e.g. {1-4})
            string pt = "";
            string pre = "";
            string post = "";
            // A brace group counts as a category only if it opens before the first dot.
            // "PLTPST{1-3}.chm" gives pre "PLTPST", pt "{1-3}" and post ".chm". With no dot at
            // all, IndexOf returns -1 and no category is extracted.
            if (parInfo.Contains("{") && parInfo.IndexOf("{") < parInfo.IndexOf('.'))
            {
                pre = parInfo.Substring(0, parInfo.IndexOf("{"));
                post = parInfo.Substring(parInfo.IndexOf("}") + 1);
                pt = parInfo.Substring(parInfo.IndexOf("{"), parInfo.IndexOf("}") - parInfo.IndexOf("{") + 1);
            }

            if (pt != "")
            {
                // The category is cut out before splitting on dots, so dots inside the braces
                // never reach fileInfo. It is then put back on the name for ParameterInfo.
                fileInfo = (pre + post).Split(new char[] { '.' });
                this.parameterInfo = new ParameterInfo(pre + pt);
            }
            else
            {
                fileInfo = parInfo.Split(new char[] { '.' });
                this.parameterInfo = new ParameterInfo(fileInfo[0]);
            }
            #endregion

            // The last dot-separated piece is the extension: for "PAR.mgt" it is "mgt", with no
            // leading dot.
            this.fileExtention = fileInfo[fileInfo.Length - 1];
            // Only on Unix is the extension lowercased; elsewhere it keeps the case typed in the
            // command.
            if (IsUnix)
            {
                this.fileExtention = this.fileExtention.ToLower();
            }
            // Pieces between the name and the extension are rejoined with dots as the file name.
            // "PAR.000010001.mgt" gives "000010001" and "PAR.a.b.hru" gives "a.b". With only two
            // pieces, FileName stays empty.
            if (fileInfo.Length > 2)
            {
                for (int i = 1; i < fileInfo.Length - 1; i++)
                {
                    this.fileName += fileInfo[i] + (i < fileInfo.Length - 2 ? "." : "");
                }
            }
            // Each optional segment is read only if every earlier position exists, so a filter is
            // skipped by leaving its segment empty. "v__PAR.mgt______FRST 1" gives an empty
            // hydrologic group, an empty soil texture and landuse "FRST". A parts list stays null
            // when its segment is absent, and its Contains method would then throw
            // ArgumentNullException.
            if (parts.Length > 2)
            {
                this.hydrologicGroup = parts[2];
                this.HydrologicGroupPartsLower = SplitCommaSeparatedExpressionLower(this.hydrologicGroup);
                if (parts.Length > 3)
                {
                    this.soilTexture = parts[3];
                    this.SoilTexturePartsLower = SplitCommaSeparatedExpressionLower(this.soilTexture);
                    if (parts.Length > 4)
                    {
                        this.landuse = parts[4];
                        this.LandusePartsLower = SplitCommaSeparatedExpressionLower(this.landuse);
                        if (parts.Length > 5)
                        {
                            // Subbasins are kept in two forms: the expanded numbers as strings and
                            // the raw text in SubbasinsString.
                            this.subbasins = ParseSubbasins(parts[5]);
                            this.SubbasinsString = parts[5];
                            if (parts.Length > 6)
                            {
                                this.slope = parts[6];
                                this.SlopePartsLower = SplitCommaSeparatedExpressionLower(this.slope);
                                if (parts.Length > 7)
                                {
                                    // Only parts[7] becomes the filter; any further segments are
                                    // ignored.
                                    this.ConditionalFilter = parts[7];
                                    if (!string.IsNullOrEmpty(this.ConditionalFilter))
                                    {
                                        this.ConditionalFilter = this.ConditionalFilter.Trim();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A whitespace-only filter counts as absent. A present one is checked for balanced
            // parentheses, so a bad filter makes construction throw.
            this.HasConditionalFilter = !string.IsNullOrWhiteSpace(this.ConditionalFilter);
            if (this.HasConditionalFilter)
            {
                EditParameterCommand.ValidateConditionalFilteringExpression(this.ConditionalFilter);
            }
            // If there is no second token, NextMatch yields an empty match and NewValue is an
            // empty string.
            this.newValue = match.NextMatch().Value.Trim();
        }

        /// <summary>
        /// Only the counts of '(' and ')' are compared, not their order. Excess closing parentheses
        /// are reported before excess opening ones.
        /// </summary>
        public static void ValidateConditionalFilteringExpression(string filter)
        {
            var NoOfOpenP = filter.Where(c => c == '(').Count();
            var NoOfCloseP = filter.Where(c => c == ')').Count();
            if (NoOfCloseP > NoOfOpenP) { throw new Exception("Invalid expression term ')'"); }
            else if (NoOfOpenP > NoOfCloseP) { throw new Exception(") expected"); }
        }

        /// <summary>
        /// For default parameters
        /// </summary>
        public int ParameterNumber { get; set; }

        /// <summary>
        /// Expands a range text via ParameterInfo.ParseRange into numbers as strings, keeping the
        /// order it returns.
        /// </summary>
        private string[] ParseSubbasins(string text)
        {
            var res = new List<string>();
            foreach (var item in ParameterInfo.ParseRange(text))
            {
                res.Add(item.ToString());
            }
            return res.ToArray();
        }

        public bool HasHydrologicGroup { get { return !string.IsNullOrEmpty(this.HydrologicGroup); } }
        public bool HasSoilTexture { get { return !string.IsNullOrEmpty(this.SoilTexture); } }
        public bool HasLanduse { get { return !string.IsNullOrEmpty(this.Landuse); } }
        /// <summary>
        /// Unlike the other Has properties, this one tests the parsed list, not the raw segment
        /// text.
        /// </summary>
        public bool HasSubbasin { get { return this.Subbasins.Length > 0; } }
        public bool HasSlope { get { return !string.IsNullOrEmpty(this.Slope); } }
        /// <summary>
        /// True only when the parameter spec had at least three dot-separated pieces.
        /// </summary>
        public bool HasFileName { get { return !string.IsNullOrEmpty(this.FileName); } }


        #region Public Readonly Properties
        public string CommandString { get { return commandString; } }
        public ParameterInfo ParameterInfo { get { return parameterInfo; } }
        public string FileExtention { get { return fileExtention; } }
        public string FileName { get { return fileName; } }
        public string ChangeType { get { return changeType; } }
        public string HydrologicGroup { get { return hydrologicGroup; } }
        /// <summary>
        /// Holds the lowercased, comma-split items of the segment, set only when the segment
        /// exists. The soil texture, landuse and slope lists below follow the same rule.
        /// </summary>
        private IEnumerable<string> HydrologicGroupPartsLower { get; set; }
        public bool HydrologicGroupContains(string hydrologicGroup)
        {
            return EditParameterCommand.ContainsExpression(this.HydrologicGroupPartsLower, hydrologicGroup);
        }

        public string SoilTexture { get { return soilTexture; } }
        private IEnumerable<string> SoilTexturePartsLower { get; set; }
        public bool SoilTextureContains(string soilTexture)
        {
            return EditParameterCommand.ContainsExpression(this.SoilTexturePartsLower, soilTexture);
        }

        public string Landuse { get { return landuse; } }
        private IEnumerable<string> LandusePartsLower { get; set; }
        public bool LanduseContains(string landuse)
        {
            return EditParameterCommand.ContainsExpression(this.LandusePartsLower, landuse);
        }

        public string[] Subbasins { get { return subbasins; } }
        public string Slope { get { return slope; } }
        private IEnumerable<string> SlopePartsLower { get; set; }
        public bool SlopeContains(string slope)
        {
            return EditParameterCommand.ContainsExpression(this.SlopePartsLower, slope);
        }

        public string NewValue { get { return newValue; } }
        #endregion
        
        #region Fields for storing string-encoded property values
        /// <summary>
        /// Holds the raw subbasin segment, or null when the command has none.
        /// </summary>
        public string SubbasinsString { get; private set; }
        #endregion

        /// <summary>
        /// " A,,b " is trimmed, split into "A", "" and "b", the empty item dropped and the rest
        /// lowercased to "a" and "b". Only whitespace-only items are dropped; the others keep any
        /// inner spaces, so "A, B" yields "a" and " b".
        /// </summary>
        private static IEnumerable<string> SplitCommaSeparatedExpressionLower(string expression)
        {
            expression = expression.Trim();
            var array = expression.Split(new char[] { ',' });
            var list = array.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
            return list.ConvertAll<string>(s => s.ToLower());
        }

        /// <summary>
        /// Lowercasing the argument makes the test case-insensitive, since stored items are already
        /// lowercase. Matching is by whole item, so "B" matches the list "a", "b" but not "ab".
        /// </summary>
        private static bool ContainsExpression(IEnumerable<string> data, string expression)
        {
            expression = expression.ToLower();
            return data.Contains(expression);
        }

        public bool HasConditionalFilter { get; private set; }

        /// <summary>
        /// Holds an empty string, not null, when no filter segment is given, because the
        /// constructor sets it first.
        /// </summary>
        public string ConditionalFilter { get; private set; }
    }

    /// <summary>
    /// Serves as the base for every supported file type. It keeps the file's lines in memory and
    /// acts as the data source its parameters read from.
    /// </summary>
    public class SwatFile : IParameterDataSource
    {
        #region Contructors

        /// <summary>
        /// A file built with this name reads nothing: FileName and Title stay null and Lines stays
        /// an empty array.
        /// </summary>
        public const string MockFileName = "{FC6FDBDC-2CC8-460D-B93B-88863C977BDE}";

        private SwatFileTitle title;
        /// <summary>
        /// These flags start true in each instance, so each file first tries decompression.
        /// </summary>
        private bool IsCompressedStorage = true;
        private bool IsBackupCompressedStorage = true;

        public SwatFileTitle Title
        {
            get { return this.title; }
        }

        static SwatFile()
        {
            // The target version is v2009 until a caller sets TargetSWATVersion.
            TargetSWATVersion = SWATVersion.v2009;
        }
        public static SWATVersion TargetSWATVersion { get; set; }

        /// <summary>
        /// Shared by all instances. When either store is set, nine-digit file names are read from
        /// and written to a store instead of disk, keyed by the bare file name.
        /// </summary>
        public static FileMap.FileSystem.MemoryMappedFileSystem Storage { get; set; }
        public static FileMap.FileSystem.MemoryMappedFileSystem BackupStorage { get; set; }
        /// <summary>
        /// "000010001.hru" gives "000010001", nine characters that are all numeric, so the result
        /// is true; "basins.bsn" gives false. char.IsNumber also accepts non-ASCII numeric
        /// characters.
        /// </summary>
        private static bool IsSwatNumberFile(string fullFileName)
        {
            var fileName = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
            if (fileName.Length == 9)
            {
                foreach (var c in fileName) { if (!char.IsNumber(c)) { return false; } }
                return true;
            }
            return false;
        }

        private readonly string StorageFileName = "";
        private string[] lines = new string[]{};
        /// <summary>
        /// Set once in the constructor from the parent folder name; Save uses it to pick the same
        /// store.
        /// </summary>
        private readonly bool IsBackupFile;

        protected SwatFile(string fileName)
        {
            if (fileName == MockFileName) { return; }
            this.FileName = fileName;
            // Nine-digit names go to BackupStorage if their folder is named backup, otherwise to
            // Storage. All other names, and every name when neither store is set, go to disk.
            if (Storage != null || BackupStorage != null)
            {
                if (IsSwatNumberFile(this.FileName))
                {
                    // Only a folder named "backup", in any case, such as "...\Backup\000010001.hru",
                    // matches.
                    this.IsBackupFile = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(fileName).ToLower()) == "backup";
                    // Only the bare name is used as the key, so the path's folders affect the
                    // lookup only through the backup test.
                    StorageFileName = System.IO.Path.GetFileName(fileName);
                    if (!IsBackupFile)
                    {
                        if (IsCompressedStorage)
                        {
                            try
                            {
                                // The store's bytes are decompressed and split into lines. Any
                                // exception, not only a format error, leads to the plain-text read
                                // below.
                                lines = Jalmevio.SWEdit.Utils.StreamHelper.ReadAllLines(new System.IO.MemoryStream(Jalmevio.SWEdit.Utils.CompressionHelper.Decompress(Storage.ReadAllBytes(StorageFileName))));
                            }
                            catch
                            {
                                // A failed decompression marks only this file as plain text.
                                IsCompressedStorage = false;
                                lines = Storage.ReadAllLines(StorageFileName);
                            }

                        }
                        else { lines = Storage.ReadAllLines(StorageFileName); }
                    }
                    else
                    {
                        if (IsBackupCompressedStorage)
                        {
                            try
                            {
                                lines = Jalmevio.SWEdit.Utils.StreamHelper.ReadAllLines(new System.IO.MemoryStream(Jalmevio.SWEdit.Utils.CompressionHelper.Decompress(BackupStorage.ReadAllBytes(StorageFileName))));
                            }
                            catch
                            {
                                IsBackupCompressedStorage = false;
                                lines = BackupStorage.ReadAllLines(StorageFileName);
                            }

                        }
                        else { lines = BackupStorage.ReadAllLines(StorageFileName); }
                    }
                }
                else
                {
                    lines = System.IO.File.ReadAllLines(fileName);
                }
            }
            else
            {
                lines = System.IO.File.ReadAllLines(fileName);
            }
            // The title is built from this instance after lines is filled.
            this.title = new SwatFileTitle(this);
        }
        #endregion

        /// <summary>
        /// The name of the file.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Writes by the route the constructor read from. Store files use IsBackupFile and the
        /// compression flags the constructor left; other files use FileName on disk.
        /// </summary>
        public void Save()
        {
            if (Storage != null || BackupStorage != null)
            {
                if (IsSwatNumberFile(this.FileName))
                {
                    if (!IsBackupFile)
                    {
                        // A file read as plain text after a failed decompression is written
                        // back as plain text.
                        if (IsCompressedStorage)
                        {
                            Storage.WriteAllBytes(StorageFileName, Jalmevio.SWEdit.Utils.CompressionHelper.Compress(lines));
                        }
                        else { Storage.WriteAllLines(StorageFileName, lines); }
                    }
                    else
                    {
                        if (IsBackupCompressedStorage)
                        {
                            BackupStorage.WriteAllBytes(StorageFileName, Jalmevio.SWEdit.Utils.CompressionHelper.Compress(lines));
                        }
                        else { BackupStorage.WriteAllLines(StorageFileName, lines); }
                    }
                }
                else
                {
                    System.IO.File.WriteAllLines(FileName, lines);
                }
            }
            else
            {
                System.IO.File.WriteAllLines(this.FileName, this.lines);
            }
        }

        /// <summary>
        /// This method should be overridden in all of the child classes to enumerate all the parameters of detected by this editor.
        /// </summary>
        protected virtual ParameterDictionary CreateParameters()
        {
            // Subclasses start from this dictionary, bound to this file, and add their own
            // entries.
            return new ParameterDictionary(this);
        }

        public virtual List<Parameter> CreateMockParameters()
        {
            // Builds a fresh dictionary on each call and returns its entries as a new list.
            return CreateParameters().Values.ToList();
        }

        private Parameter[] GetParametersInternal(ParameterInfo parameterInfo)
        {
            // The whole layout is rebuilt on every request, so parameter objects are not shared
            // between calls.
            var retVal = CreateParameters();
            // first check whether or not the parameter is array
            if (!parameterInfo.HasCategory)
            {
                // A column spec expands one name into several parameters via GetColumns, after the
                // name is stripped of its column part.
                if (parameterInfo.HasColumn)
                {
                    var parameters = retVal.GetColumns(ParameterInfo.GetParameterNameWithoutColumn(parameterInfo.Name), parameterInfo.Columns);
                    // With an empty column list, only parameters whose value can be read are kept,
                    // and any exception while reading drops that parameter without notice. A
                    // non-empty list returns the columns unfiltered.
                    if (string.IsNullOrEmpty(parameterInfo.Columns))
                    {
                        var list = new System.Collections.Generic.List<Parameter>();
                        foreach (var par in parameters)
                        {
                            try { var x = par.Value; list.Add(par); }
                            catch (ParameterBase.ParameterValueIsUnSpecifiedException) { }
                            catch { }
                        }
                        return list.ToArray();
                    }
                    return parameters;
                }
                // A plain name yields a single parameter from the dictionary indexer.
                return new Parameter[] { retVal[parameterInfo.Name] };
            }
            else
            {
                // Categories are not resolved here. Types that accept them, such as CHMFile,
                // override GetParameters and call the base only when there is no category.
                return null;
            }
        }

        /// <summary>
        /// This method returns a collection of Parameters depending on the Parameter's spec.
        /// </summary>
        public virtual Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            var retVal = GetParametersInternal(parameterInfo);
            return retVal;
        }

        public Parameter[] GetParameters(string parameterInfoString)
        {
            return GetParameters(new ParameterInfo(parameterInfoString));
        }

        /// <summary>
        /// Checks whether this file meets a conditional filter by applying it as a DataView row
        /// filter to a one-row DataTable of the named parameters' current values. A filter that
        /// names no parameters always passes.
        /// </summary>
        public bool IsInInternalFilterConditions(string conditionalFilter)
        {
            var parNames = Filtering.FilterParser.ExtractParameterNames(conditionalFilter);
            if (parNames.Count() > 0)
            {
                using (var table = new System.Data.DataTable())
                {
                    var parNames2 = parNames.ToList();
                    // Each name is looked up as a full parameter spec on this file. A name that
                    // resolves to more than one parameter makes ValidateFilterParameter throw.
                    var parameterList = parNames2.ConvertAll(p => new { ParName = p, Pars = GetParameters(p) });
                    var pars = new List<Tuple<string, Parameter>>();
                    parameterList.ForEach(pl =>
                    {
                        ValidateFilterParameter(pl.ParName, pl.Pars);
                        pars.Add(new Tuple<string, Parameter>(pl.ParName, pl.Pars.Length > 0 ? pl.Pars[0] : null));
                    });
                    // A name this file does not provide makes the filter fail rather than throw.
                    if (pars.Exists(p => p.Item2 == null)) { return false; }
                    // Column types follow the value type: Float becomes double, Integer becomes
                    // int and anything else string, so numeric comparisons in the filter compare
                    // numbers.
                    var columns = pars.ConvertAll(p => new System.Data.DataColumn(p.Item1, p.Item2.ValueType == ParameterValueType.Float ? typeof(double) : p.Item2.ValueType == ParameterValueType.Integer ? typeof(int) : typeof(string)));
                    table.Columns.AddRange(columns.ToArray());
                    var row = table.NewRow();
                    // With filter "PAR > 70" and PAR read as 75, the row stays visible and the
                    // result is true; with 65 the view is empty and the result is false.
                    pars.ForEach(p => row[p.Item1] = p.Item2.Value);
                    table.Rows.Add(row);
                    table.AcceptChanges();
                    // Only EvaluateException is turned into false; other exceptions from setting
                    // the filter reach the caller.
                    try { table.DefaultView.RowFilter = conditionalFilter; }
                    catch (System.Data.EvaluateException) { return false; }
                    return table.DefaultView.Count > 0;
                }
            }
            else { return true; }
        }

        /// <summary>
        /// Zero parameters is allowed here, because the caller treats it as a failed filter.
        /// </summary>
        private static void ValidateFilterParameter(string parameterName, params Parameter[] pars)
        {
            if (pars.Length > 1) { throw new Exception(parameterName + " has multiple values!"); }
        }

        public string[] Lines { get { return this.lines; } }

        /// <summary>
        /// For each defined parameter whose line exists, the label on that line, if any, must equal
        /// the dictionary key ignoring case, and the value must be readable. The first mismatch or
        /// read error throws a FormatException naming the file. Lines without a label and
        /// parameters past the file's end are skipped.
        /// </summary>
        public void ValidateFileFromat()
        {
            var retVal = CreateParameters();
            foreach (var item in retVal)
            {
                var par = item.Value;
                // LineNumber is 1-based, so line n is lines[n - 1].
                if (this.lines.Length > par.LineNumber - 1)
                {
                    var line = this.lines[par.LineNumber - 1];
                    var parName = ExtractParameterName(line);
                    if (!string.IsNullOrWhiteSpace(parName))
                    {
                        var key = item.Key.ToLower();
                        if (key != parName.ToLower()) { throw new FormatException(string.Format("An Exception happened while validating file \"{0}\":\r\nParameter '{1}' does not exist at line '{2}', it is: '{3}'", FileName, par.Name, par.LineNumber, parName)); }
                        try { var x = par.Value; }
                        catch (Exception ex) { throw new FormatException(string.Format("An Exception happened while validating file \"{0}\":\r\nParameter '{1}': \r\n{2}'", FileName, par.Name, ex.Message)); }
                    }
                }
            }
        }
        /// <summary>
        /// Takes the text after the first '|', up to its first ':', and trims it, so "  0.5  | ABC
        /// : text" gives "ABC". A line without '|', or without ':' after it, gives an empty string.
        /// </summary>
        public static string ExtractParameterName(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) { return ""; }
            var splt = line.Split(new char[] { '|' });
            if (splt.Length > 1)
            {
                var a = splt[1];
                if (!string.IsNullOrWhiteSpace(a))
                {
                    splt = a.Split(new char[] { ':' });
                    if (splt.Length > 1)
                    {
                        a = splt[0];
                        if (string.IsNullOrWhiteSpace(a)) { return ""; }
                        return a.Trim();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Validates a fixed list of files under path in order. The first failure throws and stops
        /// the rest.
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

        private static void ValidateFileFormat(string path, string name)
        {
            // Entries given only as an extension get the base name "000010000", so ".chm" becomes
            // "000010000.chm". IsSwatNumberFile accepts that name, so it may be read from Storage
            // rather than from path.
            if (System.IO.Path.GetFileNameWithoutExtension(name) == "") { name = "000010000" + name; }
            string fileName = System.IO.Path.Combine(path, name);
            SwatFile f = CreateFile(fileName);
            f.ValidateFileFromat();
        }

        /// <summary>
        /// Chooses the file class by extension, ignoring case, and tells .dat files apart by base
        /// name. Creating the object reads the file at once, since reading happens in the SwatFile
        /// constructor.
        /// </summary>
        public static SwatFile CreateFile(string fileName)
        {
            SwatFile theFile = null;
            switch (System.IO.Path.GetExtension(fileName).ToLower())
            {
                case ".chm":
                    theFile = new Files.CHMFile(fileName);
                    break;
                case ".cio":
                    theFile = new Files.FILE_CIOFile(fileName);
                    break;
                case ".dat":
                    var parts = System.IO.Path.GetFileNameWithoutExtension(fileName).ToLower();
                    if (parts == "crop") { theFile = new Files.CROP_DAT(fileName); break; }
                    else if (parts == "urban") { theFile = new Files.URBAN_DAT(fileName); break; }
                    else if (parts == "fert") { theFile = new Files.FERT_DAT(fileName); break; }
                    else if (parts == "plant") { theFile = new Files.PLANT_DAT(fileName); break; }
                    else if (parts == "pest") { theFile = new Files.PEST_DATFile(fileName); break; }
                    // A .dat base name with no match leaves theFile null and reaches the exception
                    // below.
                    break;
                case ".gw":
                    theFile = new Files.GWFile(fileName);
                    break;
                case ".hru":
                    theFile = new Files.HRUFile(fileName);
                    break;
                case ".lwq":
                    theFile = new Files.LWQFile(fileName);
                    break;
                case ".pnd":
                    theFile = new Files.PNDFile(fileName);
                    break;
                case ".res":
                    theFile = new Files.RESFile(fileName);
                    break;
                case ".sol":
                    theFile = new Files.SOLFile(fileName);
                    break;
                case ".swq":
                    theFile = new Files.SWQFile(fileName);
                    break;
                case ".wgn":
                    theFile = new Files.WGNFile(fileName);
                    break;
                case ".wus":
                    theFile = new Files.WUSFile(fileName);
                    break;
                case ".wwq":
                    theFile = new Files.WWQFile(fileName);
                    break;
                case ".rte":
                    theFile = new Files.RTEFile(fileName);
                    break;
                case ".mgt":
                    theFile = new Files.Management.MgtFile(fileName);
                    break;
                case ".bsn":
                    theFile = new Files.BSNFile(fileName);
                    break;
                case ".sub":
                    theFile = new Files.SUBFile(fileName);
                    break;
                case ".pcp":
                    theFile = new Files.PCPFile(fileName);
                    break;
                case ".tmp":
                    theFile = new Files.TMPFile(fileName);
                    break;
                case ".sep":
                    theFile = new Files.SEPFile(fileName);
                    break;
                case ".sno":
                    theFile = new Files.SNOFile(fileName);
                    break;
                case ".ops":
                    theFile = new Files.OPS.OPSFile(fileName);
                    break;
                case ".sdr":
                    theFile = new Files.SDRFile(fileName);
                    break;
                default:
                    break;
            }

            if (theFile == null) { throw new Exception(string.Format("The file \"{0}\" is not supported", System.IO.Path.GetFileName(fileName))); }
            return theFile;
        }


    }

}
