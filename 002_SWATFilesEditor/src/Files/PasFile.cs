namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Represents the WATERSHED (WS) RESERVOIR (PAS) Data
    /// </summary>
    public class PasFile : SwatFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public PasFile(string fileName)
            : base(fileName)
        { }
    }
}
