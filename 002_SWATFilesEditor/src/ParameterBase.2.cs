/*
 * Reads and writes one value inside a single line of an IParameterDataSource's Lines array. The
 * position and usePositionAsColumn settings choose one of three addressing modes. A negative
 * position means the first whitespace-delimited token. With usePositionAsColumn, position is a
 * zero-based index among non-whitespace tokens. Otherwise position is a character offset and the
 * derived class's Length is the field width. The setter rebuilds the line as prefix + value +
 * suffix and assigns it back into the data source's array. Line and position are zero-based here.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SWATFilesEditor
{
   public enum ParameterValueType { Char, Float, Integer }

   [System.ComponentModel.DefaultProperty("Value")]
   public abstract class ParameterBase
   {
      private const char TabChar = '\t';
      private const char SpaceChar = ' ';
      private static readonly char[] DelimiterChars = new[] { TabChar, SpaceChar };

      private IParameterDataSource dataSource = null;

      bool usePositionAsColumn = false;

      public abstract int Length { get; }

      private int position = -1;

      private int lineNumber = -1;

      private string name = "";

      public ParameterBase(IParameterDataSource dataSource, int lineNumber, int position, bool usePositionAsColumn)
      {
         this.dataSource = dataSource;
         this.position = position;
         this.lineNumber = lineNumber;
         this.usePositionAsColumn = usePositionAsColumn;
      }

      public IParameterDataSource DataSource
      {
         get { return dataSource; }
         set { dataSource = value; }
      }

      /// <summary>
      /// Thrown in fixed-offset mode when the offset lies at or beyond the end of the line.
      /// </summary>
      public class ParameterValueIsUnSpecifiedException : Exception
      {
         internal ParameterValueIsUnSpecifiedException(string message)
            : base(message) { }
      }

      /// <summary>
      /// Finds the first non-space, non-tab character and the length of its token: "   12.5  x"
      /// gives pos 3, len 4. An empty or blank line leaves both at -1.
      /// </summary>
      private static void CalcValuePositionAndLenght(string _value, ref int pos, ref int len)
      {
         pos = -1;
         len = -1;
         int c = -1;
         foreach (char ch in _value)
         {
            c++;
            if (ch == TabChar || ch == SpaceChar) continue;
            pos = c;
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
            {
               len = 1;
            }
         }
      }

      /// <summary>
      /// Both callers pass position as colIndex, so the bounds check on position covers the
      /// returned index. For "a  bb c" with index 1, the match is "bb" at character 3. A blank
      /// line, or too few tokens, throws.
      /// </summary>
      Match FindColumn(string line, int colIndex)
      {
         if (Regex.IsMatch(line, @"\S+"))
         {
            MatchCollection matches = Regex.Matches(line, @"\S+");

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

      public virtual string Value
      {
         get
         {
            // Throws ArgumentOutOfRangeException when the line index is outside the data source's
            // Lines.
            ValidateLineNumber();

            string item = DataSource.Lines[lineNumber];

            if (position < 0)
            {
               // in this case value's position should be searched by spliting line by TabChar or SpaceChar
               int valuePos = -1;
               int valueLen = -1;
               CalcValuePositionAndLenght(item, ref valuePos, ref valueLen);

               if (valuePos > -1)
                  return item.Substring(valuePos, valueLen);
               else
                  return "";
            }
            else
            {
               if (usePositionAsColumn)
               {
                  Match match = FindColumn(item, position);

                  return match.Value;
               }
               else
               {
                  if (position >= item.Length)
                     throw new ParameterValueIsUnSpecifiedException(string.Format("Cannot read the value of parameter{0}, there is no value set for this parameter in the file!", " " + Name));

                  // A line shorter than offset + Length, or a field with no width, yields the rest
                  // of the line instead of throwing.
                  if (Length < 0 || position + Length > item.Length)
                     return item.Substring(position);
                  else
                     return item.Substring(position, Length);
               }
            }
         }
         set
         {
            ValidateLineNumber();

            ValidateValue(value);

            string item = DataSource.Lines[lineNumber];

            string prefix = "";
            string suffix = "";
            if (position < 0)
            {
               // in this case value's position should be searched by spliting line by TabChar or SpaceChar
               int valuePos = -1;
               int valueLen = -1;
               CalcValuePositionAndLenght(item, ref valuePos, ref valueLen);

               // On a blank line the value is placed at the start, with a space before the old
               // content.
               if (valuePos < 0)
               {
                  prefix = "";
                  suffix = " " + item;
               }
               else
               {
                  // The prefix runs through the end of the old token so that the new value can end
                  // in the same column.
                  suffix = item.Substring(valuePos + valueLen);
                  prefix = item.Substring(0, valuePos + valueLen);

                  // Cuts value.Length chars off the prefix and blanks any remaining
                  // non-whitespace, which right-aligns the new value. For "    0.25    | X" with
                  // value "1.5", the prefix "    0.25" becomes five spaces, giving "     1.5    |
                  // X". A value as long as the prefix or longer gets two leading spaces instead,
                  // and the rest of the line shifts right.
                  if (prefix.Length > value.Length)
                  {
                     prefix = prefix.Substring(0, prefix.Length - value.Length);
                     string x = "";
                     foreach (char c in prefix)
                        x = x + (c == SpaceChar || c == TabChar ? c : SpaceChar);
                     prefix = x;
                  }
                  else
                     if (prefix.Length <= value.Length)
                        prefix = new string(SpaceChar, 2);
               }
            }
            else
            {
               if (usePositionAsColumn)
               {
                  Match match = FindColumn(item, position);
                  // Normalizes the spacing around the column to three spaces and drops trailing
                  // whitespace. For "a  bb c", setting column 1 to "X" gives "a   X   c". TrimEnd
                  // with an empty array trims whitespace.
                  prefix = item.Substring(0, match.Index).TrimEnd(new char[0]) + "   ";
                  suffix = "   " + item.Substring(match.Index + match.Length).Trim();
               }
               else
               {
                  if (position >= item.Length)
                     throw new ParameterValueIsUnSpecifiedException(string.Format("Cannot read the value of parameter{0}, there is no value set for this parameter in the file!", " " + Name));

                  if (Length < 0 || position + Length > item.Length)
                  {
                     // The value is right-aligned in its fixed-width field; ValidateValue ensures
                     // Length - value.Length is never negative when Length is set, and a field
                     // with no width takes the rest of the line.
                     prefix = item.Substring(0, position) + new string(SpaceChar, Math.Max(Length - value.Length, 0));
                     suffix = "";
                  }
                  else
                  {
                     // Right-aligns within the field and keeps the text after it. With offset 2,
                     // Length 6 and "0.75", the line "  0.5000xyz" becomes "    0.75xyz".
                     prefix = item.Substring(0, position) + new string(SpaceChar, Length - value.Length);
                     suffix = item.Substring(position + Length);
                  }
               }
            }

            DataSource.Lines[lineNumber] = prefix + value + suffix;
         }
      }

      /// <summary>
      /// A Length of -1 means no width limit, so any value passes.
      /// </summary>
      private void ValidateValue(string value)
      {
         if (value.Length > Length && Length > -1)
            throw new ArgumentOutOfRangeException("Value");
      }

      private void ValidateLineNumber()
      {
         if (lineNumber < 0 || lineNumber > DataSource.Lines.Length - 1)
            throw new ArgumentOutOfRangeException("LineNumber");
      }

      protected int Position
      {
         get { return position; }
         set { position = value; }
      }

      protected int LineNumber
      {
         get { return lineNumber; }
         set { lineNumber = value; }
      }

      /// <summary>
      /// Reading through this conversion can throw the same exceptions as the Value getter.
      /// </summary>
      public static implicit operator string(ParameterBase param) { return param.Value; }

      public bool UsePositionAsColumn
      {
         get { return usePositionAsColumn; }
         set { usePositionAsColumn = value; }
      }

      public string Name
      {
         get { return name; }
         set { name = value; }
      }
   }
}
