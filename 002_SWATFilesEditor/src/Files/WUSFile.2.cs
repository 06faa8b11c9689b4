/*
 * Lays out four twelve-entry series, WUPND, WURCH, WUSHAL and WUDEEP, each spread over two lines
 * of six f10.1 fields. CreateParameters adds these 48 entries to the base dictionary with an
 * explicit line and column for each, so every value can be read or edited on its own.
 */
namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Represent .wus file
    /// </summary>
    public class WUSFile : SwatFile
    {
        public WUSFile(string fileName) : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            ParameterDictionary parameters = base.CreateParameters();

            // Columns step by 10, the number in f10.1, so each line holds values starting at 1,
            // 11, 21, 31, 41 and 51.
            parameters.AddNewParameter("WUPND(1)", 4, 1, "f10.1");
            parameters.AddNewParameter("WUPND(2)", 4, 11, "f10.1");
            parameters.AddNewParameter("WUPND(3)", 4, 21, "f10.1");
            parameters.AddNewParameter("WUPND(4)", 4, 31, "f10.1");
            parameters.AddNewParameter("WUPND(5)", 4, 41, "f10.1");
            parameters.AddNewParameter("WUPND(6)", 4, 51, "f10.1");
            // Entries 7 to 12 continue on the next line, restarting at column 1.
            parameters.AddNewParameter("WUPND(7)", 5, 1, "f10.1");
            parameters.AddNewParameter("WUPND(8)", 5, 11, "f10.1");
            parameters.AddNewParameter("WUPND(9)", 5, 21, "f10.1");
            parameters.AddNewParameter("WUPND(10)", 5, 31, "f10.1");
            parameters.AddNewParameter("WUPND(11)", 5, 41, "f10.1");
            parameters.AddNewParameter("WUPND(12)", 5, 51, "f10.1");

            parameters.AddNewParameter("WURCH(1)", 6, 1, "f10.1");
            parameters.AddNewParameter("WURCH(2)", 6, 11, "f10.1");
            parameters.AddNewParameter("WURCH(3)", 6, 21, "f10.1");
            parameters.AddNewParameter("WURCH(4)", 6, 31, "f10.1");
            parameters.AddNewParameter("WURCH(5)", 6, 41, "f10.1");
            parameters.AddNewParameter("WURCH(6)", 6, 51, "f10.1");
            parameters.AddNewParameter("WURCH(7)", 7, 1, "f10.1");
            parameters.AddNewParameter("WURCH(8)", 7, 11, "f10.1");
            parameters.AddNewParameter("WURCH(9)", 7, 21, "f10.1");
            parameters.AddNewParameter("WURCH(10)", 7, 31, "f10.1");
            parameters.AddNewParameter("WURCH(11)", 7, 41, "f10.1");
            parameters.AddNewParameter("WURCH(12)", 7, 51, "f10.1");

            parameters.AddNewParameter("WUSHAL(1)", 8, 1, "f10.1");
            parameters.AddNewParameter("WUSHAL(2)", 8, 11, "f10.1");
            parameters.AddNewParameter("WUSHAL(3)", 8, 21, "f10.1");
            parameters.AddNewParameter("WUSHAL(4)", 8, 31, "f10.1");
            parameters.AddNewParameter("WUSHAL(5)", 8, 41, "f10.1");
            parameters.AddNewParameter("WUSHAL(6)", 8, 51, "f10.1");
            parameters.AddNewParameter("WUSHAL(7)", 9, 1, "f10.1");
            parameters.AddNewParameter("WUSHAL(8)", 9, 11, "f10.1");
            parameters.AddNewParameter("WUSHAL(9)", 9, 21, "f10.1");
            parameters.AddNewParameter("WUSHAL(10)", 9, 31, "f10.1");
            parameters.AddNewParameter("WUSHAL(11)", 9, 41, "f10.1");
            parameters.AddNewParameter("WUSHAL(12)", 9, 51, "f10.1");

            parameters.AddNewParameter("WUDEEP(1)", 10, 1, "f10.1");
            parameters.AddNewParameter("WUDEEP(2)", 10, 11, "f10.1");
            parameters.AddNewParameter("WUDEEP(3)", 10, 21, "f10.1");
            parameters.AddNewParameter("WUDEEP(4)", 10, 31, "f10.1");
            parameters.AddNewParameter("WUDEEP(5)", 10, 41, "f10.1");
            parameters.AddNewParameter("WUDEEP(6)", 10, 51, "f10.1");
            parameters.AddNewParameter("WUDEEP(7)", 11, 1, "f10.1");
            parameters.AddNewParameter("WUDEEP(8)", 11, 11, "f10.1");
            parameters.AddNewParameter("WUDEEP(9)", 11, 21, "f10.1");
            parameters.AddNewParameter("WUDEEP(10)", 11, 31, "f10.1");
            parameters.AddNewParameter("WUDEEP(11)", 11, 41, "f10.1");
            parameters.AddNewParameter("WUDEEP(12)", 11, 51, "f10.1");

            return parameters;
        }
    }
}
