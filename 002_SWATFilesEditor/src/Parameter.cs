using System;
using System.Globalization;
using System.Linq;

namespace SWATFilesEditor
{
    //====================================================================
    /// <summary>
    /// Represents a parameter in one of the SWAT files
    /// </summary>
    public class Parameter : ParameterBase
    {
        //============================================================
        #region conctructors
        //--------------------------------------------------------------------
        /// <summary>
        /// Constructor for the Parameter class when a parameter is not followed by f90 format
        /// </summary>
        /// <param name="dataSource">The IParameterDataSource</param>
        public Parameter(IParameterDataSource dataSource, int lineNumber)
            : this(dataSource, lineNumber, -1)
        { }
        //....................................................................
        /// <summary>
        /// Constructor for the Parameter class when a parameter is not followed by f90 format
        /// </summary>
        public Parameter(IParameterDataSource dataSource, int lineNumber, int position)
            : this(dataSource, lineNumber, position, "")
        { }
        //....................................................................
        /// <summary>
        /// Constructor for the Parameter class
        /// </summary>
        public Parameter(IParameterDataSource dataSource, int lineNumber, string f90Format)
            : this(dataSource, lineNumber, -1, f90Format)
        { }
        //....................................................................
        /// <summary>
        /// Constructor for the Parameter class
        /// </summary>
        /// <param name="dataSource">The IParameterDataSource</param>
        public Parameter(IParameterDataSource dataSource, int lineNumber, int position, string f90Format) : this(dataSource, lineNumber, position, f90Format, false) { }
        //....................................................................
        /// <summary>
        /// Constructor for the Parameter class
        /// </summary>
        /// <param name="dataSource">The IParameterDataSource</param>
        /// <param name="usePositionAsColumn">Sets/Gets whether to interpret the position value as a column number instead of
        /// a character position.</param>
        public Parameter(IParameterDataSource dataSource, int lineNumber, int position, string f90Format, bool usePositionAsColumn)
            : base(dataSource, lineNumber - 1, position - 1, usePositionAsColumn)
        {
            // Public line and position numbers are one-based, and the base stores them zero-based.
            // The default position -1 becomes -2 internally, which is still negative, so the first
            // token of the line is used.
            F90Format = f90Format;
        }
        //....................................................................
        #endregion
        //====================================================================
        private ParameterValueType valueType = ParameterValueType.Char;
        /// <summary>
        /// -1 means the format gave no width, so written values are not length-checked.
        /// </summary>
        private int length = -1;
        private string f90Format = "";
        private int floatPrecisionLength = -1;
        //....................................................................
        /// <summary>
        /// Gets the type of the parameter's value on a read-only basis.
        /// </summary>
        public ParameterValueType ValueType
        {
            get { return valueType; }
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the value
        /// </summary>
        public override string Value
        {
            get
            {
                // Numbers are normalised on read: " 007" as Integer reads as "7". A Float without
                // a precision shows six decimals, so "0.5" reads as "0.500000".
                switch (ValueType)
                {
                    case ParameterValueType.Char:
                        return base.Value;
                    case ParameterValueType.Integer:
                        int parsedInt = int.Parse(base.Value, CultureInfo.InvariantCulture);
                        return parsedInt.ToString(CultureInfo.InvariantCulture);
                    case ParameterValueType.Float:
                        float parsedFloat = float.Parse(base.Value, CultureInfo.InvariantCulture);
                        return parsedFloat.ToString("F" + (FloatPrecisionLength > 0 ? FloatPrecisionLength.ToString() : "6"), CultureInfo.InvariantCulture);
                    default:
                        return base.Value;
                }
            }
            set
            {
                switch (ValueType)
                {
                    case ParameterValueType.Char:
                        base.Value = value;
                        break;
                    case ParameterValueType.Integer:
                        // Parsed as double and rounded, so "3.6" is written as 4. Math.Round sends
                        // halves to the even neighbour, so "2.5" gives 2.
                        int parsedInt = (int)Math.Round(double.Parse(value, CultureInfo.InvariantCulture));
                        base.Value = parsedInt.ToString(CultureInfo.InvariantCulture);
                        break;
                    case ParameterValueType.Float:
                        float parsedFloat = float.Parse(value, CultureInfo.InvariantCulture);
                        // The formatted text must still fit Length or the base setter throws.
                        // Example: with f8.3, 12345 becomes "12345.000", nine characters, and is
                        // rejected.
                        base.Value = parsedFloat.ToString("F" + (FloatPrecisionLength > 0 ? FloatPrecisionLength.ToString() : "6"), CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }
        }
        //....................................................................
        /// <summary>
        /// Gets the length of the parameter in character on a read-only basis
        /// </summary>
        public override int Length { get { return this.length; } }
        //....................................................................
        /// <summary>
        /// Gets/Sets the ordinal that defines the start position of the parameter from the left.
        /// </summary>
        public int Position { get { return base.Position + 1; } set { base.Position = value - 1; } }
        //....................................................................
        /// <summary>
        /// Gets/Sets the ordinal that defines the number of rows to read down 
        /// from the top of the parameter file
        /// </summary>
        public int LineNumber { get { return base.LineNumber + 1; } set { base.LineNumber = value - 1; } }
        //....................................................................
        /// <summary>
        /// Gets/Sets the F90 format of the parameter
        /// </summary>
        public string F90Format
        {
            get { return this.f90Format; }
            set
            {
                // Parsing works on locals and commits only after it succeeds, so a rejected format
                // leaves the previous one in place. Every failure surfaces as
                // InvalidParameterFormatException.
                try
                {
                    // if the value is null or an empty string
                    if (string.IsNullOrEmpty(value))
                    {
                        // Null or empty clears the format back to text type, with no width and no
                        // precision.
                        ResetProperties();
                        return;
                    }
                    // the length of the parameter
                    int localLength = -1;
                    ParameterValueType localValueType = ParameterValueType.Char;
                    // the length of the float after dot (if it is float)
                    int floatPrecision = -1;
                    string localF90Format = "";
                    // Example: " F10.3 " becomes "f10.3", giving Float, Length 10 and precision 3.
                    // "i5" gives Integer with Length 5, and "a" alone gives text with no width. A
                    // first letter other than f, i or a keeps the text type.
                    localF90Format = value.Trim().ToLower();
                    // extract the length of the text fields of teh parameter's format
                    string lengthString = localF90Format.Substring(1, localF90Format.Length - 1);
                    char firstChar = localF90Format[0];
                    switch (firstChar)
                    {
                        case 'f':
                            localValueType = ParameterValueType.Float;
                            break;
                        case 'i':
                            localValueType = ParameterValueType.Integer;
                            break;
                        case 'a':
                            localValueType = ParameterValueType.Char;
                            break;
                    }
                    //-------------------------------
                    if (lengthString != "")
                    {
                        if (localValueType == ParameterValueType.Float)
                        {
                            // A float precision must be at least 1. A float format without a dot
                            // keeps Length at -1.
                            if (lengthString.Contains("."))
                            {
                                string[] splits = lengthString.Split('.');
                                localLength = int.Parse(splits[0]);
                                floatPrecision = int.Parse(splits[1]);
                                if (floatPrecision < 1)
                                    ThrowInvalidFormatException();
                            }
                        }
                        else
                            localLength = int.Parse(lengthString);
                    }
                    // Reset, then assign, so format, length, type and precision always change
                    // together.
                    ResetProperties();
                    this.f90Format = localF90Format;
                    this.length = localLength;
                    this.valueType = localValueType;
                    this.floatPrecisionLength = floatPrecision;
                }
                catch
                {
                    ThrowInvalidFormatException();
                }
            }
        }
        //--------------------------------------------------------------------
        private static void ThrowInvalidFormatException()
        {
            throw new InvalidParameterFormatException();
        }
        //....................................................................
        private void ResetProperties()
        {
            this.valueType = ParameterValueType.Char;
            this.f90Format = "";
            this.floatPrecisionLength = -1;
            this.length = -1;
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// Gets the FloatPrecision read-only property
        /// </summary>
        public int FloatPrecisionLength { get { return this.floatPrecisionLength; } }
        // -------------------------------------------------------------------
    }
    //=======================================================================
    class InvalidParameterFormatException : Exception
    {
        /// <summary>
        /// Constructor for the InvalidParameterFormatException class
        /// </summary>
        public InvalidParameterFormatException() : base("Format is wrong") { }
    }
    //....................................................................
    class InvalidValueException : Exception
    {
        /// <summary>
        /// Constructor for the InvalidValueException class
        /// </summary>
        public InvalidValueException() : base("wrong parameter value") { }
    }
}
