using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace SWATFilesEditor
{
    //======================================================================
    /// <summary>
    /// A base class for all parameter types e.g. string type, integer type, and float type
    /// </summary>
    [DefaultProperty("Value")]
    public abstract class ParameterBase
    {
        private const Char TabChar = '\t';
        private const Char SpaceChar = ' ';

        /// <summary>
        /// Internal line and position are zero-based. A negative position means the value is the
        /// first whitespace-delimited token on the line.
        /// </summary>
        private int position = -1;
        private int lineNumber = -1;
        private IParameterDataSource dataSource;
        private bool usePositionAsColumn;
        private string name = "";
        // Used to find the position of the white space after every word. 
        private static readonly char[] DelimiterChars = { TabChar, SpaceChar };

        //--------------------------------------------------------------------
        /// <summary>
        /// An exception triggered when one tries to read data of a parameter which does not contains any
        /// </summary>
        public class ParameterValueIsUnSpecifiedException : Exception
        {
            internal ParameterValueIsUnSpecifiedException(string message) : base(message) { }
        }
        //....................................................................
        /// <summary>
        /// Length of the parameter in character
        /// </summary>
        public abstract int Length { get; }

        //--------------------------------------------------------------------
        /// <summary>
        /// Constructor for the ParameterBase class
        /// </summary>
        /// <param name="dataSource">The IParameterDataSource</param>
        public ParameterBase(IParameterDataSource dataSource, int lineNumber, int position, bool usePositionAsColumn)
        {
            this.dataSource = dataSource;
            this.position = position;
            this.lineNumber = lineNumber;
            this.usePositionAsColumn = usePositionAsColumn;
        }
        //....................................................................
        public IParameterDataSource DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        //....................................................................
        /// <summary>
        /// Calculates the parameter position and length
        /// </summary>
        /// <param name="pos">position</param>
        /// <param name="len">length</param>
        static void CalcValuePositionAndLenght(string _value, ref int pos, ref int len)
        {
            // Finds the first character that is not a space or tab, and the run up to the next
            // blank. Example: "  0.5  x" gives pos 2, len 3. A line holding only blanks leaves
            // both at -1.
            pos = -1;
            len = -1;
            int i = -1;
            var chars = _value.ToCharArray();
            foreach (char c in chars)
            {
                i++;
                switch (c)
                {
                    case TabChar: break;
                    case SpaceChar: break;
                    default:
                        pos = i;
                        break;
                }
                if (pos > -1)
                    break;
            }
            if (pos > -1)
            {
                len = _value.IndexOfAny(DelimiterChars, pos);
                if (len > -1)
                    len = len - pos;
                else
                    len = _value.Substring(pos).Length;
                if (len < 1)
                    len = 1;
            }
        }
        //....................................................................
        Match FindColumn(string line, int colIndex)
        {
            // Columns are whitespace-separated tokens counted from zero, so column 2 of "a  b c"
            // is "c". A blank line throws.
            if (Regex.IsMatch(line, @"\S+"))
            {
                var matches = Regex.Matches(line, @"\S+");
                if (position > matches.Count - 1)
                    throw new Exception("value cannot be found at the given column number");
                if (matches[position].Success)
                    return matches[colIndex];
                else
                    throw new Exception("value cannot be found at the given column number");
            }
            else
                throw new Exception("value cannot be found at the given column number");
        }
        //====================================================================
        /// <summary>
        /// Gets/Sets the value of a paramter
        /// </summary>
        public virtual string Value
        {
            get
            {
                // Throws ArgumentOutOfRangeException before any line is read if the line number
                // lies outside the source.
                ValidateLineNumber();
                string text_line = DataSource.Lines[lineNumber];
                // Negative position: return the first token, or an empty string for a blank line.
                if (position < 0)
                {
                    int pos = -1;
                    int len = -1;
                    CalcValuePositionAndLenght(text_line, ref pos, ref len);
                    if (pos > -1)
                        return text_line.Substring(pos, len);
                    else
                        return "";
                }
                if (usePositionAsColumn)
                {
                    var match = FindColumn(text_line, position);
                    return match.Value;
                }
                else
                {
                    // Fixed-position mode: a start at or past the line end means the value is
                    // absent. A field cut short by the line end, or one with no width, returns what
                    // is left.
                    if (position >= text_line.Length)
                        throw new ParameterValueIsUnSpecifiedException(String.Format("Cannot read the value of parameter{0}, there is no value set for this parameter in the file!", " " + Name));
                    if (Length < 0 || position + Length > text_line.Length)
                        return text_line.Substring(position);
                    else
                        return text_line.Substring(position, Length);
                }
            }
            set
            {
                ValidateLineNumber();
                // Checked before the line is touched, so a value that is too long leaves the line
                // unchanged.
                ValidateValue(value);
                string currentline = DataSource.Lines[lineNumber];
                string firstpart = "";
                string lastpart = "";
                int pos;
                int len;
                if (position < 0)
                {
                    pos = -1;
                    len = -1;
                    CalcValuePositionAndLenght(currentline, ref pos, ref len);
                    // Blank line: the value goes at the start, followed by a space and the old
                    // content.
                    if (pos < 0)
                    {
                        firstpart = "";
                        lastpart = ' ' + currentline;
                    }
                    else
                    {
                        // Right-aligns the new value so it ends where the old token ended.
                        // Characters before it become spaces, while existing tabs and spaces are
                        // kept. Example: "   12   x" set to "4.5" becomes "  4.5   x". A value as
                        // long as that span or longer is preceded by two spaces instead.
                        lastpart = currentline.Substring(pos + len);
                        firstpart = currentline.Substring(0, pos + len);
                        if (firstpart.Length > value.Length)
                        {
                            firstpart = firstpart.Substring(0, firstpart.Length - value.Length);
                            string blanked = "";
                            foreach (char c in firstpart)
                                blanked += (c == SpaceChar || c == TabChar) ? c : SpaceChar;
                            firstpart = blanked;
                        }
                        else
                            firstpart = new String(SpaceChar, 2);
                    }
                }
                else
                {
                    if (usePositionAsColumn)
                    {
                        var match = FindColumn(currentline, position);
                        // Column mode rewrites the spacing. The whitespace on each side of the
                        // token becomes three spaces and the text after it is trimmed, so token
                        // order is kept but alignment may shift.
                        firstpart = currentline.Substring(0, match.Index).TrimEnd() + "   ";
                        lastpart = "   " + currentline.Substring(match.Index + match.Length).Trim();
                    }
                    else
                    {
                        if (position >= currentline.Length)
                            throw new ParameterValueIsUnSpecifiedException(String.Format("Cannot read the value of parameter{0}, there is no value set for this parameter in the file!", " " + Name));
                        // Right-aligns the value in a field of Length characters. Example: Length
                        // 8 and "1.5" give five spaces, then "1.5". A field running past the line
                        // end, or one with no width, has nothing after it to keep.
                        if (Length < 0 || position + Length > currentline.Length)
                        {
                            firstpart = currentline.Substring(0, position) + new String(' ', Math.Max(Length - value.Length, 0));
                            lastpart = "";
                        }
                        else
                        {
                            firstpart = currentline.Substring(0, position) + new String(' ', Length - value.Length);
                            lastpart = currentline.Substring(position + Length);
                        }
                    }
                }
                // The change is made in place in the data source's Lines array.
                DataSource.Lines[lineNumber] = firstpart + value + lastpart;
            }
        }
        //--------------------------------------------------------------------
        private void ValidateValue(string value)
        {
            // A Length of -1 means no width was given, so any length is accepted.
            if (value.Length > Length && Length > -1)
                throw new ArgumentOutOfRangeException("Value");
        }
        //--------------------------------------------------------------------
        private void ValidateLineNumber()
        {
            if (lineNumber < 0 || lineNumber > DataSource.Lines.Length - 1)
                throw new ArgumentOutOfRangeException("LineNumber");
        }
        //....................................................................
        /// <summary>
        /// Gets/Sets the position
        /// </summary>
        protected int Position
        {
            get { return position; }
            set { position = value; }
        }
        //....................................................................
        /// <summary>
        /// Gets/Sets the ordinal that defines the number of rows to read down 
        /// from the top of the parameter file
        /// </summary>
        protected int LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// Gets the parameter value as String
        /// </summary>
        public static implicit operator string(ParameterBase param)
        {
            // Goes through the virtual Value, so a derived type's number formatting applies.
            return param.Value;
        }
        //....................................................................
        /// <summary>
        /// Sets/Gets whether to interpret the position value as a column number instead of
        /// a character position.
        /// </summary>
        public bool UsePositionAsColumn { get { return this.usePositionAsColumn; } set { this.usePositionAsColumn = value; } }
        //....................................................................
        /// <summary>
        /// Gets/Sets the name of the parameter
        /// </summary>
        public string Name { get { return this.name; } set { this.name = value; } }
        // -------------------------------------------------------------------
    }
}
