namespace SWATFilesEditor
{
    //==============================================================================
    /// <summary>
    /// A interface which represents type that has access to a text file and can aloow the
    /// user to extract data out of it or batch-write into it.
    /// </summary>
    public interface IParameterDataSource
    {
        /// <summary>
        /// Gets all of the lines of the text. Lines are separated by newline charachters
        /// </summary>
        string[] Lines { get; }
    }
}
