/*
 * Declares a class with only a parameterless constructor and no members.
 */
namespace SWATFilesEditor
{
    public class SwatCupParameterInfo
    {
        public SwatCupParameterInfo() { }
    }
}
