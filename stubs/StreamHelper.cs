// Stand-in for Jalmevio.SWEdit.Utils.StreamHelper, a helper library that is not available here.
// Only the member that SwatFile calls is written.
using System.Collections.Generic;
using System.IO;

namespace Jalmevio.SWEdit.Utils
{
    public static class StreamHelper
    {
        /// <summary>
        /// Reads the stream as text, one entry per line, as File.ReadAllLines does for a file.
        /// </summary>
        public static string[] ReadAllLines(Stream stream)
        {
            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    lines.Add(line);
            }
            return lines.ToArray();
        }
    }
}
