using System.Reflection;

namespace SWATFilesEditor
{
    //==============================================================================
    /// <summary>
    /// Represents a SWAT version e.g. 2009, 2012
    /// </summary>
    [Obfuscation(Exclude = true, StripAfterObfuscation = true)]
    public enum SWATVersion { v2009, v2012, v2005 };
}
