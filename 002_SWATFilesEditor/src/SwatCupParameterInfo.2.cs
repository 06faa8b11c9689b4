/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace SWATFilesEditor
{
   public class SwatCupParameterInfo
   {
      public SwatCupParameterInfo()
      {
      }
   }
}
