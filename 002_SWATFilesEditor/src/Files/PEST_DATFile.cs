/*
 * Reads a pesticide database in which each line is one pesticide record with fields at fixed
 * character columns. GetParameters requires a category, parses it into numbers that are used
 * directly as line numbers, and takes the named field from a PEST built for each.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files
{
    public class PEST_DATFile : SwatFile
    {
        public PEST_DATFile(string fileName)
            : base(fileName)
        { }

        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override List<Parameter> CreateMockParameters()
        {
            return new List<Parameter>(new PEST(0, this).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            if (!parameterInfo.HasCategory)
                throw new Exception("There is no pesticide number specified!");
            int[] indices = ParameterInfo.ParseRange(parameterInfo.Category);
            List<Parameter> result = new List<Parameter>();
            foreach (int i in indices)
            {
                // Number n is read from line n, so it may not exceed the file's line count.
                if (i > Lines.Length)
                    throw new Exception("The Specified pesticide number is out of range");
                result.Add(new PEST(i, this).Parameters[parameterInfo.Name]);
            }
            return result.ToArray();
        }

        public class PEST
        {
            public ParameterDictionary Parameters;
            public PEST(int lineNumber, IParameterDataSource dataSource)
            {
                Parameters = new ParameterDictionary(dataSource);
                // IPNUM covers columns 1 to 3, and the next field starts at 21. From there each
                // start is the previous start plus its width: 21+10=31, 31+5=36, 36+8=44, 44+8=52,
                // 52+5=57.
                Parameters.AddNewParameter("IPNUM", lineNumber, 1, "i3");
                Parameters.AddNewParameter("SKOC", lineNumber, 21, "f10.1");
                Parameters.AddNewParameter("WOF", lineNumber, 31, "f5.2");
                Parameters.AddNewParameter("HLIFE_F", lineNumber, 36, "f8.1");
                Parameters.AddNewParameter("HLIFE_S", lineNumber, 44, "f8.1");
                Parameters.AddNewParameter("AP_EF", lineNumber, 52, "f5.2");
                Parameters.AddNewParameter("WSOL", lineNumber, 57, "f11.3");
            }
        }
    }
}
