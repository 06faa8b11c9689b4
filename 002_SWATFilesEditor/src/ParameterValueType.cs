using System.Reflection;

namespace SWATFilesEditor
{
    //=============================================================================
    /// <summary>
    /// Represents a type of parameter's value
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum ParameterValueType { Integer, Float, Char }
}
