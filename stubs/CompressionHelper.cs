// Stand-in for Jalmevio.SWEdit.Utils.CompressionHelper, a helper library that is not available
// here. Only the members that SwatFile calls are written; GZip does the work.
using System.IO;
using System.IO.Compression;

namespace Jalmevio.SWEdit.Utils
{
    public static class CompressionHelper
    {
        /// <summary>
        /// Writes the lines as text, each ended by a new line, and compresses them.
        /// </summary>
        public static byte[] Compress(string[] lines)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                using (StreamWriter writer = new StreamWriter(zip))
                {
                    foreach (string line in lines)
                        writer.WriteLine(line);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Returns the text bytes of compressed data; data that is not compressed throws
        /// InvalidDataException.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
