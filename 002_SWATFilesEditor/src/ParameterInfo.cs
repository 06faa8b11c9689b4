/*
 * Splits a parameter info string shaped like name(columns){category} into a name, a column spec
 * and a category. The constructor runs the static helpers in turn: first the category between
 * braces, then the name before '{', then the column spec inside the name's parentheses. ParseRange
 * expands a column spec into numbers. CombineParameterNameWithColumns turns those numbers into
 * keys such as "cn2(3)". GetAllParameterColumns finds existing keys that share a base name
 * whatever their column.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace SWATFilesEditor
{
    public class ParameterInfo
    {
        private string name;
        private string infoString;
        //....................................................................
        private bool hasCategory = true;
        /// <summary>
        /// The starting true values are replaced in the constructor and only matter before it
        /// finishes.
        /// </summary>
        private bool hasColumn = true;
        //....................................................................
        private string columns;
        //....................................................................
        public ParameterInfo(string parameterInfoString)
        {
            // The category is taken before the name, so the name and the column spec are read from
            // the part before '{'.
            Category = GetParameterCategory(parameterInfoString);
            hasCategory = !string.IsNullOrWhiteSpace(this.Category);
            // This is true whenever both braces appear, even for "{}" or "{ , }", where
            // HasCategory ends up false.
            HasCategoryOrEmptyCategory = HasAnyCategoryOrEmptyCategory(parameterInfoString);

            if (hasCategory)
            {
                // Example: "cn2(1-3){ 2, }" first yields " 2, ", which is trimmed to "2". A
                // category made only of spaces and commas is trimmed to empty, so hasCategory is
                // checked again.
                Category = Category.Trim(new char[] { ' ', ',' });
                hasCategory = !string.IsNullOrWhiteSpace(this.Category);
            }
            // The name keeps any column part, untrimmed: "cn2(1-3){2}" gives name "cn2(1-3)",
            // Columns "1-3" and HasColumn true.
            name = GetParameterName(parameterInfoString);
            infoString = parameterInfoString;
            this.columns = GetParameterNameColumns(name);
            this.hasColumn = name.Contains("(");
        }
        //....................................................................
        public string InfoString { get { return this.infoString; } }
        //....................................................................
        public string Name { get { return this.name; } }
        public string Category { get; private set; }
        public bool HasCategoryOrEmptyCategory { get; private set; }
        public bool HasCategory { get { return this.hasCategory; } }
        public bool HasColumn { get { return this.hasColumn; } }
        public string Columns { get { return this.columns; } }
        //....................................................................
        // returns an array if a range is valid
        public static int[] ParseRange(string rangeText)
        {
            // Expands comma-separated numbers and inclusive dash ranges. "1-3,2,7" gives 1,2,3,7,
            // because Distinct keeps the first occurrence of each value in order. A null or empty
            // text gives an empty array. A part that is not a number makes int.Parse throw.
            var list = new List<int>();
            if (string.IsNullOrEmpty(rangeText))
                return list.ToArray();
            // e.g. 1-5,6,7,9
            string[] vals = rangeText.Split(new char[] { ',' });
            foreach (var part in vals)
            {
                // if a range containes the "-" sign
                if (part.Contains("-"))
                {
                    var ranges = part.Split(new char[] { '-' });
                    var start = int.Parse(ranges[0].Trim());
                    var end = int.Parse(ranges[1].Trim());
                    // Both ends are included, and a range whose start is above its end adds
                    // nothing.
                    for (int i = start; i <= end; i++)
                    {
                        list.Add(i);
                    }
                }
                else
                {
                    var val = int.Parse(part.Trim());
                    list.Add(val);
                }
            }
            // returns the distinct items of the found list
            return list.Distinct().ToArray();
        }
        //....................................................................
        public static string GetParameterCategory(string parameterInfoString)
        {
            // Returns the text after the first '{' up to the next '}' or the next '{', whichever
            // comes first. If there is no '}', it returns the rest of that segment.
            if (parameterInfoString.Contains("{"))
            {
                var strings = parameterInfoString.Split(new char[] { '{' });
                parameterInfoString = strings[1];
                return parameterInfoString.Split(new char[] { '}' })[0];
            }
            else
                return "";
        }
        //....................................................................
        public static bool HasAnyCategoryOrEmptyCategory(string parameterInfoString)
        {
            return parameterInfoString.Contains("{") && parameterInfoString.Contains("}");
        }
        //....................................................................
        public static string GetParameterName(string parameterInfoString)
        {
            // Returns everything before the first '{' with its whitespace kept, or the whole
            // string if there is no brace.
            if (parameterInfoString.Contains("{"))
            {
                var strings = parameterInfoString.Split(new char[] { '{' });
                return strings[0];
            }
            else
                return parameterInfoString;
        }
        //....................................................................
        public static string GetParameterNameColumns(string parameterInfoString)
        {
            var paramName = GetParameterName(parameterInfoString);
            // The text between the first '(' and the next ')'. If ')' is missing, it is everything
            // after '('.
            if (paramName.Contains("("))
            {
                var arr = parameterInfoString.Split(new char[] { '(' })[1];
                return arr.Split(new char[] { ')' })[0];
            }
            else
                return "";
        }
        //....................................................................
        public static string GetParameterNameWithoutColumn(string parameterInfoString)
        {
            var paramName = GetParameterName(parameterInfoString);
            // Example: "cn2(1-3)" gives "cn2".
            if (paramName.Contains("("))
            {
                var strings = parameterInfoString.Split(new char[] { '(' });
                return strings[0];
            }
            return paramName;
        }
        //....................................................................
        public static string[] GetAllParameterColumns(IEnumerable<string> parametersNameDomain, string parameterName)
        {
            // if a string is upper case
            // convert it into a lower case
            parameterName = parameterName.ToLower();
            var list = new List<string>();
            foreach (var key in parametersNameDomain)
            {
                // The comparison is case-insensitive on base names, but the keys are returned as
                // given. Keys "cn2(1)", "cn2(2)" and "cn2x" with "CN2" give the first two.
                if (GetParameterNameWithoutColumn(key).ToLower() == parameterName) // if matched, add to the parameter to the list
                    list.Add(key);
            }
            return list.ToArray();
        }
        //....................................................................
        // Transforms the String values into an array of parameter names
        // Format: name(column1,column2)
        public static string[] CombineParameterNameWithColumns(string parameterName, string columns)
        {
            var list = new List<string>();
            // Example: "cn2" with "1-2" gives "cn2(1)" and "cn2(2)". Empty columns give an empty
            // array, and parse errors from ParseRange propagate.
            if (!string.IsNullOrEmpty(columns))
            {
                var range = ParameterInfo.ParseRange(columns);
                foreach (var col in range)
                {
                    list.Add(string.Format("{0}({1})", parameterName, col));
                }
            }
            return list.ToArray();
        }
        public override string ToString()
        {
            // Returns the unparsed string that was passed to the constructor.
            return this.infoString;
        }
    }
}
