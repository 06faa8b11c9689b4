/*
 * Pulls the parameter names written in square brackets out of a filter expression and drops
 * repeats that differ only in letter case.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SWATFilesEditor.Filtering
{
    public static class FilterParser
    {
        private static IEnumerable<string> ExtractParameterNamesInternal(string conditionalFilter)
        {
            // The lazy match stops at the first ']', so "[A]>1 and [b]" yields A and b, and "[]"
            // yields an empty name.
            MatchCollection matches = Regex.Matches(conditionalFilter, @"\[(.*?)\]");
            foreach (Match match in matches)
                yield return match.Groups[1].Value;
        }

        public static IEnumerable<string> ExtractParameterNames(string conditionalFilter)
        {
            // Distinct keeps the first spelling it meets. The regex runs only when the result is
            // enumerated.
            return ExtractParameterNamesInternal(conditionalFilter).Distinct(new DistinctParameterNameComparer());
        }

        class DistinctParameterNameComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return x.Equals(y, System.StringComparison.InvariantCultureIgnoreCase);
            }

            public int GetHashCode(string item)
            {
                return System.StringComparer.InvariantCultureIgnoreCase.GetHashCode(item);
            }
        }
    }
}
