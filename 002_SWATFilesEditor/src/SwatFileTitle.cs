using System;
using System.Text.RegularExpressions;

namespace SWATFilesEditor
{
    //-----------------------------------------------------------------------
    /// <summary>
    /// Represents the title (first line) of a SWAT file containing information
    /// about soil, Landuse, Subbasin, Slope, etc.
    /// </summary>
    public class SwatFileTitle
    {
        private SwatFile swatFile;
        private string soil = "";
        private string landuse = "";
        private string subbasin = "";
        private string slope = "";
        //--------------------------------------------------------------------
        /// <summary>
        /// Analyses the first line and gets the HRU, Landuse, Soil, and Slope info if specified.
        /// </summary>
        internal SwatFileTitle(SwatFile file)
        {
            swatFile = file;
            // A file with no lines, or whose first line is blank, is rejected.
            if (file.Lines.Length < 1)
                throw new Exception("Invalid file header");
            var headerLine = file.Lines[0];
            var matches = Regex.Match(headerLine, @"\S+");
            if (!matches.Success)
                throw new Exception("Invalid file header");
            // Trimming around each colon turns a key and its value into one token, so they survive
            // the whitespace scan below. Example: "Luse: AGRL  Soil :X" becomes "Luse:AGRL
            // Soil:X".
            var splittedStrings = headerLine.Split(':');
            headerLine = "";
            foreach (var split in splittedStrings)
            {
                headerLine += split.Trim() + ":";
            }
            // Drops the colon appended after the last piece.
            headerLine = headerLine.Remove(headerLine.Length - 1, 1);
            matches = Regex.Match(headerLine, @"\S+");
            while (matches.Success)
            {
                var paramVal = matches.Value.Trim();
                var paramValLower = paramVal.ToLower();
                // Keys match case-insensitively, and a repeated key keeps the last value. Only the
                // text up to any further colon is kept.
                if (paramValLower.StartsWith("subbasin:"))
                    subbasin = paramVal.Split(':')[1].Trim();
                else if (paramValLower.StartsWith("luse:"))
                    landuse = paramVal.Split(':')[1].Trim();
                else if (paramValLower.StartsWith("slope:"))
                    slope = paramVal.Split(':')[1].Trim();
                else if (paramValLower.StartsWith("soil:"))
                    soil = paramVal.Split(':')[1].Trim();
                matches = matches.NextMatch();
            }
        }
        //....................................................................
        public bool HasSoil { get { return !string.IsNullOrEmpty(this.Soil); } }
        //....................................................................
        public bool HasLanduse { get { return !string.IsNullOrEmpty(this.Landuse); } }
        //....................................................................
        public bool HasSubbasin { get { return !string.IsNullOrEmpty(this.Subbasin); } }
        //....................................................................
        public bool HasSlope { get { return !string.IsNullOrEmpty(this.Slope); } }
        //....................................................................
        /// <summary>
        /// Returns the soil type of the file
        /// </summary>
        public string Soil { get { return this.soil; } }
        //....................................................................
        /// <summary>
        /// Returns the Landuse type of the file
        /// </summary>
        public string Landuse { get { return landuse; } }
        //....................................................................
        /// <summary>
        /// Returns the Subbasin of the file
        /// </summary>
        public string Subbasin { get { return subbasin; } }
        //....................................................................
        /// <summary>
        /// Returns the Slope of the file
        /// </summary>
        public string Slope { get { return slope; } }
    }
}
