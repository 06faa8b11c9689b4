/*
 * Wraps ParameterBase with 1-based line and position numbers and a Fortran-style edit descriptor
 * (aN, iN or fW.D). The descriptor fixes the value type, the field width and the decimal places.
 * Value reformats text through the invariant culture according to the type before handing it to
 * the base class, which reads or writes the field in the data source line. Setting F90Format
 * parses the descriptor and commits type, width, precision and the stored format together only
 * when parsing succeeds.
 */
using System;
using System.Globalization;
using System.Linq;

namespace SWATFilesEditor
{
   public class Parameter : ParameterBase
   {
      /// <summary>
      /// The default position -1 becomes -2 in the base class, which is still negative and selects
      /// the first-token lookup mode.
      /// </summary>
      public Parameter(IParameterDataSource dataSource, int lineNumber)
         : this(dataSource, lineNumber, -1) { }

      public Parameter(IParameterDataSource dataSource, int lineNumber, int position)
         : this(dataSource, lineNumber, position, "") { }

      public Parameter(IParameterDataSource dataSource, int lineNumber, string f90Format)
         : this(dataSource, lineNumber, -1, f90Format) { }

      public Parameter(IParameterDataSource dataSource, int lineNumber, int position, string f90Format)
         : this(dataSource, lineNumber, position, f90Format, false) { }

      /// <summary>
      /// These defaults describe a free-form Char field with no fixed width (-1); F90Format
      /// overwrites all four.
      /// </summary>
      ParameterValueType valueType = ParameterValueType.Char;
      int length = -1;
      string f90Format = "";
      int floatPrecisionLength = -1;

      public Parameter(IParameterDataSource dataSource, int lineNumber, int position, string f90Format, bool usePositionAsColumn)
         : base(dataSource, lineNumber - 1, position - 1, usePositionAsColumn)
      {
         this.F90Format = f90Format;
      }

      public ParameterValueType ValueType
      {
         get
         {
            return valueType;
         }
      }

      public override string Value
      {
         get
         {
            // Reading also normalizes the value. With f8.3, the text "0.5" is returned as "0.500";
            // with no precision, 6 decimals are used. Integer text such as "  007" is returned as
            // "7".
            switch (ValueType)
            {
               case ParameterValueType.Char:
                  return base.Value;
               case ParameterValueType.Integer:
                  return int.Parse(base.Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
               case ParameterValueType.Float:
                  {
                     float val = float.Parse(base.Value, CultureInfo.InvariantCulture);
                     return val.ToString("F" + (FloatPrecisionLength > 0? FloatPrecisionLength.ToString() : "6"), CultureInfo.InvariantCulture);
                  }
               default:
                  return base.Value;
            }
         }
         set
         {
            // Integers are parsed as double and rounded with Math.Round's default to-even rule:
            // "2.5" becomes 2 and "3.5" becomes 4. Floats are reformatted, so with f8.3 the value
            // "12345.6" becomes "12345.600" (9 chars), and the base setter rejects it with
            // ArgumentOutOfRangeException.
            switch (ValueType)
            {
               default: return;
               case ParameterValueType.Char:
                  base.Value = value;
                  return;
               case ParameterValueType.Integer:
                  base.Value = ((int)Math.Round(double.Parse(value, CultureInfo.InvariantCulture))).ToString(CultureInfo.InvariantCulture);
                  return;
               case ParameterValueType.Float:
                  {
                     float val = float.Parse(value, CultureInfo.InvariantCulture);
                     base.Value = val.ToString("F" + (FloatPrecisionLength > 0 ? FloatPrecisionLength.ToString() : "6"), CultureInfo.InvariantCulture);
                     return;
                  }
            }
         }
      }

      public override int Length
      {
         get
         {
            return length;
         }
      }

      /// <summary>
      /// Hides the protected zero-based base property and converts in both directions.
      /// </summary>
      public int Position
      {
         get { return base.Position + 1; }
         set { base.Position = value - 1; }
      }

      public int LineNumber
      {
         get { return base.LineNumber + 1; }
         set { base.LineNumber = value - 1; }
      }

      public string F90Format
      {
         get
         {
            return f90Format;
         }
         set
         {
            try
            {
               // Null or empty clears the descriptor back to a free-form Char field.
               if (string.IsNullOrEmpty(value))
               {
                  ResetProperties();
                  return;
               }

               int tmpFloatPrecisionLength = -1;
               ParameterValueType tmpValueType = ParameterValueType.Char;
               int tmpLength = -1;

               string formatString = "";
               // The stored format is trimmed and lowercased, so setting "F10.4" reads back as
               // "f10.4".
               formatString = value.Trim().ToLower();
               string formatValue = formatString.Substring(1, formatString.Length - 1);
               // Any letter other than f, i or a keeps the Char type, but its digits are still
               // parsed as a width: "x5" gives Char with width 5.
               switch (formatString[0])
               {
                  case 'f':
                     tmpValueType = ParameterValueType.Float;
                     break;
                  case 'i':
                     tmpValueType = ParameterValueType.Integer;
                     break;
                  case 'a':
                     tmpValueType = ParameterValueType.Char;
                     break;
               }

               if (formatValue != "")
               {
                  if (tmpValueType == ParameterValueType.Float)
                  {
                     // "f10.4" gives width 10 and precision 4. A float descriptor with no dot,
                     // such as "f8", leaves both at -1. A precision below 1, as in "f8.0", is
                     // rejected.
                     if (formatValue.Contains("."))
                     {
                        string[] numbers = formatValue.Split(new char[] { '.' });
                        tmpLength = int.Parse(numbers[0]);
                        tmpFloatPrecisionLength = int.Parse(numbers[1]);

                        if (tmpFloatPrecisionLength < 1)
                           ThrowInvalidFormatException();
                     }
                  }
                  else
                     tmpLength = int.Parse(formatValue);
               }

               // Reached only after every parse succeeded, so a bad descriptor leaves the previous
               // settings in place.
               ResetProperties();
               this.f90Format = formatString;
               this.length = tmpLength;
               this.valueType = tmpValueType;
               this.floatPrecisionLength = tmpFloatPrecisionLength;
            }
            catch
            {
               ThrowInvalidFormatException();
            }
         }
      }

      private static void ThrowInvalidFormatException()
      {
         throw new InvalidParameterFormatException();
      }

      private void ResetProperties()
      {
         valueType = ParameterValueType.Char;
         f90Format = "";
         floatPrecisionLength = -1;
         length = -1;
      }

      public int FloatPrecisionLength
      {
         get { return floatPrecisionLength; }
      }
	}

   class InvalidParameterFormatException : Exception
   {
      public InvalidParameterFormatException()
         : base("Format is wrong")
      {

      }
   }

   class InvalidValueException : Exception
   {
      public InvalidValueException()
         : base("wrong parameter value") { }
   }
}
