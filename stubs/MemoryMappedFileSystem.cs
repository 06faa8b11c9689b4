// Stand-in for FileMap.FileSystem.MemoryMappedFileSystem, a file store that is not available
// here: an in-memory store of files keyed by bare file name, with the members SwatFile calls.
using System.Collections.Generic;
using System.IO;
using Jalmevio.SWEdit.Utils;

namespace FileMap.FileSystem
{
    public class MemoryMappedFileSystem
    {
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        /// <summary>
        /// A name that was never written throws FileNotFoundException.
        /// </summary>
        public byte[] ReadAllBytes(string fileName)
        {
            if (!files.TryGetValue(fileName, out byte[] data))
                throw new FileNotFoundException("The file is not in the storage", fileName);
            return data;
        }

        public string[] ReadAllLines(string fileName)
        {
            return StreamHelper.ReadAllLines(new MemoryStream(ReadAllBytes(fileName)));
        }

        public void WriteAllBytes(string fileName, byte[] data)
        {
            files[fileName] = data;
        }

        public void WriteAllLines(string fileName, string[] lines)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(output))
                {
                    foreach (string line in lines)
                        writer.WriteLine(line);
                }
                files[fileName] = output.ToArray();
            }
        }
    }
}
