/*
 * Describes the layout of a file type whose rows mostly hold twelve values, by registering each
 * value as a named parameter with a row, a starting position and a format. A few single values
 * come first on rows 2 to 4, and two of them share row 2. Rows 5 to 18 then each hold one property
 * indexed (1) to (12). The constructor only forwards the file name; reading and writing the values
 * goes through the base SwatFile and the returned ParameterDictionary.
 */
namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Unlike the soil file type, this override has no version-dependent branch, so it adds the
    /// same entries whatever TargetSWATVersion holds.
    /// </summary>
    public class WGNFile : SwatFile
    {
        /// <summary>
        /// Forwards fileName to the base constructor and adds nothing of its own.
        /// </summary>
        public WGNFile(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Builds on the base dictionary rather than a new one, so any base entries stay. The
        /// additions below are 4 single values plus 14 rows of 12, which is 172 entries in all.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            var parameters = base.CreateParameters();
            // WLATITUDE and WLONGITUDE share row 2, at positions 13 and 32. Both use "f7.2", a
            // 7-wide number with 2 decimals in Fortran-style notation, so the second field starts
            // 19 positions after the first, well past its 7-character width.
            parameters.AddNewParameter("WLATITUDE", 2, 13, "f7.2");
            parameters.AddNewParameter("WLONGITUDE", 2, 32, "f7.2");
            // WELEV and RAIN_YRS reuse position 13 and the "f7.2" format of WLATITUDE, one value
            // per row on rows 3 and 4.
            parameters.AddNewParameter("WELEV", 3, 13, "f7.2");
            parameters.AddNewParameter("RAIN_YRS", 4, 13, "f7.2");
            // From here on, each row holds twelve "f6.2" values, one per index. Position starts at
            // 1 and steps by 6, the field width, so entry n is at 1 + 6*(n-1). For example,
            // TMPMX(1) is at 1, TMPMX(7) at 37 and TMPMX(12) at 67. Because the step equals the
            // width, the layout leaves no spare character between neighbouring fields, so each
            // value has to fit its 6 characters.
            parameters.AddNewParameter("TMPMX(1)", 5, 1, "f6.2");
            parameters.AddNewParameter("TMPMX(2)", 5, 7, "f6.2");
            parameters.AddNewParameter("TMPMX(3)", 5, 13, "f6.2");
            parameters.AddNewParameter("TMPMX(4)", 5, 19, "f6.2");
            parameters.AddNewParameter("TMPMX(5)", 5, 25, "f6.2");
            parameters.AddNewParameter("TMPMX(6)", 5, 31, "f6.2");
            parameters.AddNewParameter("TMPMX(7)", 5, 37, "f6.2");
            parameters.AddNewParameter("TMPMX(8)", 5, 43, "f6.2");
            parameters.AddNewParameter("TMPMX(9)", 5, 49, "f6.2");
            parameters.AddNewParameter("TMPMX(10)", 5, 55, "f6.2");
            parameters.AddNewParameter("TMPMX(11)", 5, 61, "f6.2");
            parameters.AddNewParameter("TMPMX(12)", 5, 67, "f6.2");
            // TMPMN on row 6 uses exactly the TMPMX positions. Every twelve-value row below
            // repeats the same twelve positions, and only the row number and the name prefix
            // change.
            parameters.AddNewParameter("TMPMN(1)", 6, 1, "f6.2");
            parameters.AddNewParameter("TMPMN(2)", 6, 7, "f6.2");
            parameters.AddNewParameter("TMPMN(3)", 6, 13, "f6.2");
            parameters.AddNewParameter("TMPMN(4)", 6, 19, "f6.2");
            parameters.AddNewParameter("TMPMN(5)", 6, 25, "f6.2");
            parameters.AddNewParameter("TMPMN(6)", 6, 31, "f6.2");
            parameters.AddNewParameter("TMPMN(7)", 6, 37, "f6.2");
            parameters.AddNewParameter("TMPMN(8)", 6, 43, "f6.2");
            parameters.AddNewParameter("TMPMN(9)", 6, 49, "f6.2");
            parameters.AddNewParameter("TMPMN(10)", 6, 55, "f6.2");
            parameters.AddNewParameter("TMPMN(11)", 6, 61, "f6.2");
            parameters.AddNewParameter("TMPMN(12)", 6, 67, "f6.2");
            // TMPSTDMX and TMPSTDMN carry the pattern on rows 7 and 8, with indexes 1 to 12 at
            // positions 1 to 67.
            parameters.AddNewParameter("TMPSTDMX(1)", 7, 1, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(2)", 7, 7, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(3)", 7, 13, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(4)", 7, 19, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(5)", 7, 25, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(6)", 7, 31, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(7)", 7, 37, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(8)", 7, 43, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(9)", 7, 49, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(10)", 7, 55, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(11)", 7, 61, "f6.2");
            parameters.AddNewParameter("TMPSTDMX(12)", 7, 67, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(1)", 8, 1, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(2)", 8, 7, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(3)", 8, 13, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(4)", 8, 19, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(5)", 8, 25, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(6)", 8, 31, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(7)", 8, 37, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(8)", 8, 43, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(9)", 8, 49, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(10)", 8, 55, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(11)", 8, 61, "f6.2");
            parameters.AddNewParameter("TMPSTDMN(12)", 8, 67, "f6.2");
            // PCPMM, PCPSTD and PCPSKW take rows 9, 10 and 11, in that order, with the same twelve
            // positions.
            parameters.AddNewParameter("PCPMM(1)", 9, 1, "f6.2");
            parameters.AddNewParameter("PCPMM(2)", 9, 7, "f6.2");
            parameters.AddNewParameter("PCPMM(3)", 9, 13, "f6.2");
            parameters.AddNewParameter("PCPMM(4)", 9, 19, "f6.2");
            parameters.AddNewParameter("PCPMM(5)", 9, 25, "f6.2");
            parameters.AddNewParameter("PCPMM(6)", 9, 31, "f6.2");
            parameters.AddNewParameter("PCPMM(7)", 9, 37, "f6.2");
            parameters.AddNewParameter("PCPMM(8)", 9, 43, "f6.2");
            parameters.AddNewParameter("PCPMM(9)", 9, 49, "f6.2");
            parameters.AddNewParameter("PCPMM(10)", 9, 55, "f6.2");
            parameters.AddNewParameter("PCPMM(11)", 9, 61, "f6.2");
            parameters.AddNewParameter("PCPMM(12)", 9, 67, "f6.2");
            parameters.AddNewParameter("PCPSTD(1)", 10, 1, "f6.2");
            parameters.AddNewParameter("PCPSTD(2)", 10, 7, "f6.2");
            parameters.AddNewParameter("PCPSTD(3)", 10, 13, "f6.2");
            parameters.AddNewParameter("PCPSTD(4)", 10, 19, "f6.2");
            parameters.AddNewParameter("PCPSTD(5)", 10, 25, "f6.2");
            parameters.AddNewParameter("PCPSTD(6)", 10, 31, "f6.2");
            parameters.AddNewParameter("PCPSTD(7)", 10, 37, "f6.2");
            parameters.AddNewParameter("PCPSTD(8)", 10, 43, "f6.2");
            parameters.AddNewParameter("PCPSTD(9)", 10, 49, "f6.2");
            parameters.AddNewParameter("PCPSTD(10)", 10, 55, "f6.2");
            parameters.AddNewParameter("PCPSTD(11)", 10, 61, "f6.2");
            parameters.AddNewParameter("PCPSTD(12)", 10, 67, "f6.2");
            parameters.AddNewParameter("PCPSKW(1)", 11, 1, "f6.2");
            parameters.AddNewParameter("PCPSKW(2)", 11, 7, "f6.2");
            parameters.AddNewParameter("PCPSKW(3)", 11, 13, "f6.2");
            parameters.AddNewParameter("PCPSKW(4)", 11, 19, "f6.2");
            parameters.AddNewParameter("PCPSKW(5)", 11, 25, "f6.2");
            parameters.AddNewParameter("PCPSKW(6)", 11, 31, "f6.2");
            parameters.AddNewParameter("PCPSKW(7)", 11, 37, "f6.2");
            parameters.AddNewParameter("PCPSKW(8)", 11, 43, "f6.2");
            parameters.AddNewParameter("PCPSKW(9)", 11, 49, "f6.2");
            parameters.AddNewParameter("PCPSKW(10)", 11, 55, "f6.2");
            parameters.AddNewParameter("PCPSKW(11)", 11, 61, "f6.2");
            parameters.AddNewParameter("PCPSKW(12)", 11, 67, "f6.2");
            // PR_W1 and PR_W2, on rows 12 and 13, differ only by the digit inside the name. A
            // lookup must use the full string with its index; for example, "PR_W2(3)" resolves to
            // row 13, position 13.
            parameters.AddNewParameter("PR_W1(1)", 12, 1, "f6.2");
            parameters.AddNewParameter("PR_W1(2)", 12, 7, "f6.2");
            parameters.AddNewParameter("PR_W1(3)", 12, 13, "f6.2");
            parameters.AddNewParameter("PR_W1(4)", 12, 19, "f6.2");
            parameters.AddNewParameter("PR_W1(5)", 12, 25, "f6.2");
            parameters.AddNewParameter("PR_W1(6)", 12, 31, "f6.2");
            parameters.AddNewParameter("PR_W1(7)", 12, 37, "f6.2");
            parameters.AddNewParameter("PR_W1(8)", 12, 43, "f6.2");
            parameters.AddNewParameter("PR_W1(9)", 12, 49, "f6.2");
            parameters.AddNewParameter("PR_W1(10)", 12, 55, "f6.2");
            parameters.AddNewParameter("PR_W1(11)", 12, 61, "f6.2");
            parameters.AddNewParameter("PR_W1(12)", 12, 67, "f6.2");
            parameters.AddNewParameter("PR_W2(1)", 13, 1, "f6.2");
            parameters.AddNewParameter("PR_W2(2)", 13, 7, "f6.2");
            parameters.AddNewParameter("PR_W2(3)", 13, 13, "f6.2");
            parameters.AddNewParameter("PR_W2(4)", 13, 19, "f6.2");
            parameters.AddNewParameter("PR_W2(5)", 13, 25, "f6.2");
            parameters.AddNewParameter("PR_W2(6)", 13, 31, "f6.2");
            parameters.AddNewParameter("PR_W2(7)", 13, 37, "f6.2");
            parameters.AddNewParameter("PR_W2(8)", 13, 43, "f6.2");
            parameters.AddNewParameter("PR_W2(9)", 13, 49, "f6.2");
            parameters.AddNewParameter("PR_W2(10)", 13, 55, "f6.2");
            parameters.AddNewParameter("PR_W2(11)", 13, 61, "f6.2");
            parameters.AddNewParameter("PR_W2(12)", 13, 67, "f6.2");
            // PCPD is row 14; RAINHHMX, SOLARAV, DEWPT and WNDAV then fill rows 15 to 18, one
            // property per row.
            parameters.AddNewParameter("PCPD(1)", 14, 1, "f6.2");
            parameters.AddNewParameter("PCPD(2)", 14, 7, "f6.2");
            parameters.AddNewParameter("PCPD(3)", 14, 13, "f6.2");
            parameters.AddNewParameter("PCPD(4)", 14, 19, "f6.2");
            parameters.AddNewParameter("PCPD(5)", 14, 25, "f6.2");
            parameters.AddNewParameter("PCPD(6)", 14, 31, "f6.2");
            parameters.AddNewParameter("PCPD(7)", 14, 37, "f6.2");
            parameters.AddNewParameter("PCPD(8)", 14, 43, "f6.2");
            parameters.AddNewParameter("PCPD(9)", 14, 49, "f6.2");
            parameters.AddNewParameter("PCPD(10)", 14, 55, "f6.2");
            parameters.AddNewParameter("PCPD(11)", 14, 61, "f6.2");
            parameters.AddNewParameter("PCPD(12)", 14, 67, "f6.2");
            parameters.AddNewParameter("RAINHHMX(1)", 15, 1, "f6.2");
            parameters.AddNewParameter("RAINHHMX(2)", 15, 7, "f6.2");
            parameters.AddNewParameter("RAINHHMX(3)", 15, 13, "f6.2");
            parameters.AddNewParameter("RAINHHMX(4)", 15, 19, "f6.2");
            parameters.AddNewParameter("RAINHHMX(5)", 15, 25, "f6.2");
            parameters.AddNewParameter("RAINHHMX(6)", 15, 31, "f6.2");
            parameters.AddNewParameter("RAINHHMX(7)", 15, 37, "f6.2");
            parameters.AddNewParameter("RAINHHMX(8)", 15, 43, "f6.2");
            parameters.AddNewParameter("RAINHHMX(9)", 15, 49, "f6.2");
            parameters.AddNewParameter("RAINHHMX(10)", 15, 55, "f6.2");
            parameters.AddNewParameter("RAINHHMX(11)", 15, 61, "f6.2");
            parameters.AddNewParameter("RAINHHMX(12)", 15, 67, "f6.2");
            // SOLARAV(n) follows the same rule as the rows above, so SOLARAV(5) sits at 1 + 6*4 =
            // 25 on row 16.
            parameters.AddNewParameter("SOLARAV(1)", 16, 1, "f6.2");
            parameters.AddNewParameter("SOLARAV(2)", 16, 7, "f6.2");
            parameters.AddNewParameter("SOLARAV(3)", 16, 13, "f6.2");
            parameters.AddNewParameter("SOLARAV(4)", 16, 19, "f6.2");
            parameters.AddNewParameter("SOLARAV(5)", 16, 25, "f6.2");
            parameters.AddNewParameter("SOLARAV(6)", 16, 31, "f6.2");
            parameters.AddNewParameter("SOLARAV(7)", 16, 37, "f6.2");
            parameters.AddNewParameter("SOLARAV(8)", 16, 43, "f6.2");
            parameters.AddNewParameter("SOLARAV(9)", 16, 49, "f6.2");
            parameters.AddNewParameter("SOLARAV(10)", 16, 55, "f6.2");
            parameters.AddNewParameter("SOLARAV(11)", 16, 61, "f6.2");
            parameters.AddNewParameter("SOLARAV(12)", 16, 67, "f6.2");
            parameters.AddNewParameter("DEWPT(1)", 17, 1, "f6.2");
            parameters.AddNewParameter("DEWPT(2)", 17, 7, "f6.2");
            parameters.AddNewParameter("DEWPT(3)", 17, 13, "f6.2");
            parameters.AddNewParameter("DEWPT(4)", 17, 19, "f6.2");
            parameters.AddNewParameter("DEWPT(5)", 17, 25, "f6.2");
            parameters.AddNewParameter("DEWPT(6)", 17, 31, "f6.2");
            parameters.AddNewParameter("DEWPT(7)", 17, 37, "f6.2");
            parameters.AddNewParameter("DEWPT(8)", 17, 43, "f6.2");
            parameters.AddNewParameter("DEWPT(9)", 17, 49, "f6.2");
            parameters.AddNewParameter("DEWPT(10)", 17, 55, "f6.2");
            parameters.AddNewParameter("DEWPT(11)", 17, 61, "f6.2");
            parameters.AddNewParameter("DEWPT(12)", 17, 67, "f6.2");
            // WNDAV on row 18 is the last row registered; no row above 18 gets an entry in this
            // method.
            parameters.AddNewParameter("WNDAV(1)", 18, 1, "f6.2");
            parameters.AddNewParameter("WNDAV(2)", 18, 7, "f6.2");
            parameters.AddNewParameter("WNDAV(3)", 18, 13, "f6.2");
            parameters.AddNewParameter("WNDAV(4)", 18, 19, "f6.2");
            parameters.AddNewParameter("WNDAV(5)", 18, 25, "f6.2");
            parameters.AddNewParameter("WNDAV(6)", 18, 31, "f6.2");
            parameters.AddNewParameter("WNDAV(7)", 18, 37, "f6.2");
            parameters.AddNewParameter("WNDAV(8)", 18, 43, "f6.2");
            parameters.AddNewParameter("WNDAV(9)", 18, 49, "f6.2");
            parameters.AddNewParameter("WNDAV(10)", 18, 55, "f6.2");
            parameters.AddNewParameter("WNDAV(11)", 18, 61, "f6.2");
            // WNDAV(12), at 1 + 6*11 = 67, is the final entry added.
            parameters.AddNewParameter("WNDAV(12)", 18, 67, "f6.2");
            // Returns the same dictionary instance the base method produced, now extended with the
            // 172 entries above.
            return parameters;
        }
    }
}
