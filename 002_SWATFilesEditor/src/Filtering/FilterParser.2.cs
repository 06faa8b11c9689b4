/*
 * Pulls the bracketed parameter names out of a filter expression and drops repeats, ignoring case.
 * For example, "[CN2] > 60 AND [cn2] < 80" gives just "CN2", since the first spelling met is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace SWATFilesEditor.Filtering
{
    public static class FilterParser
    {
        class DistinctParameterNameComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
               return x.Equals(y, StringComparison.InvariantCultureIgnoreCase);
            }

            public int GetHashCode(string item)
            {
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(item);
            }
        }
        private static IEnumerable<string> ExtractParameterNamesInternal(string conditionalFilter)
       {
            // The lazy (.*?) stops at the first ']', so "[a][b]" gives a and b rather than one
            // name spanning both, and "[]" gives an empty name.
            var matches= Regex.Matches(conditionalFilter, @"\[(.*?)\]");
            foreach (Match m in matches)
            {
                yield return m.Groups[1].Value;
            }
        }
        public static IEnumerable<string> ExtractParameterNames(string conditionalFilter)
        {
            var names = ExtractParameterNamesInternal(conditionalFilter);
            return names.Distinct(new DistinctParameterNameComparer());
        }

    }
}
