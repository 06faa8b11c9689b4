/*
 * Value kinds of a parameter; GetOperations can filter only Integer and Float.
 */
using System.Reflection;

namespace SWATFilesEditor
{
    [Obfuscation(Exclude = true)]
    public enum ParameterValueType
    {
        Integer,
        Float,
        Char,
    }
}
