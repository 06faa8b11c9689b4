namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Represents the WATERSHED (WS) PONDS (WPT) Data
    /// </summary>
    public class WptFile : SwatFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WptFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public WptFile(string fileName)
            : base(fileName)
        { }
    }
}
