/*
 * Names two SWAT versions, v2009 and v2012, with values 0 and 1.
 */
using System.Reflection;

namespace SWATFilesEditor
{
    [Obfuscation(Exclude = true, StripAfterObfuscation = true)]
    public enum SWATVersion
    {
        v2009,

        v2012,
    }
}
