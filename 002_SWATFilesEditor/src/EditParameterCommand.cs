/*
 * Parses one edit command into its parts. The first whitespace-free token is split on "__" into a
 * change type, a parameter-and-file expression, and then optional fields in a fixed order:
 * hydrologic group, soil texture, landuse, subbasin range, slope and conditional filter. The
 * second token becomes the new value. The parameter text goes to ParameterInfo, and the subbasin
 * range is expanded with ParameterInfo.ParseRange. The comma lists are stored lowercased so the
 * *Contains methods match without regard to case. A later field can only be given when every field
 * before it is present, even if empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SWATFilesEditor
{
   public class MethodOutOfRangeException : ArgumentOutOfRangeException
   {
      public MethodOutOfRangeException()
         : base("The Method value must be one of the following: a, r, v.", (Exception)null) { }
   }

   public class EditParameterCommand
   {
      private ParameterInfo parameterInfo;

      /// <summary>
      /// Runs once per process; on Unix the file extension parsed in the constructor is lowercased.
      /// </summary>
      static EditParameterCommand()
      {
         IsUnix = Environment.OSVersion.Platform == PlatformID.Unix;
      }

      private static bool IsUnix { get; set; }

      public int ParameterNumber { get; set; }

      string commandString = "";
      string fileExtention = "";
      string fileName = "";
      string changeType = "";
      string hydrologicGroup = "";
      string soilTexture = "";
      string landuse = "";
      /// <summary>
      /// Starts empty rather than null, so HasSubbasin is false and safe to read when the subbasin
      /// field is absent.
      /// </summary>
      string[] subbasins = new string[0];
      string slope = "";
      string newValue = "";

      public EditParameterCommand(string editString)
      {
         ConditionalFilter = "";
         commandString = editString;
         // Only the first non-whitespace token is the command, and the value is the next token
         // (read at the end of the constructor). The command therefore cannot contain spaces, and
         // any text after the second token is ignored.
         Match match = Regex.Match(editString, @"\S+");
         // Example: "v__CN2.mgt__B__loam__agrl__1-3 85" gives change type "V", expression
         // "CN2.mgt", group "B", soil "loam", landuse "agrl", subbasins 1, 2, 3 and new value
         // "85".
         string[] editStringValues = match.Value.Trim().Split(new string[] { "__" }, StringSplitOptions.None);
         changeType = editStringValues[0].ToUpper();

         // Throws IndexOutOfRangeException when the command contains no "__".
         string middleExpression = editStringValues[1];

         string[] fileNameParts = null;

         // Parameter names with Brackets in them.. i.e.: SFTMP{1}

         var namePart = "";
         var filePart = "";
         var category = "";

         // The braced category is cut out only when "{" comes before the first ".". For
         // "SFTMP{1}.bsn" this gives name "SFTMP", file part ".bsn" and category "{1}". With no
         // "." at all, IndexOf returns -1 and the plain branch is taken.
         if ((middleExpression.Contains("{")) && (middleExpression.IndexOf("{") < middleExpression.IndexOf(".")))
         {
            namePart = middleExpression.Substring(0, middleExpression.IndexOf("{"));
            filePart = middleExpression.Substring(middleExpression.IndexOf("}") + 1);
            category = middleExpression.Substring(middleExpression.IndexOf("{"), middleExpression.IndexOf("}") - middleExpression.IndexOf("{") + 1);
         }

         if (category != "")
         {
            // The category is removed before splitting on dots, so "SFTMP{1}.bsn" splits to
            // ["SFTMP","bsn"] while ParameterInfo still receives "SFTMP{1}".
            fileNameParts = (namePart + filePart).Split(new char[] { '.' });
            parameterInfo = new ParameterInfo(namePart + category);
         }
         else
         {
            fileNameParts = middleExpression.Split(new char[] { '.' });
            parameterInfo = new ParameterInfo(fileNameParts[0]);
         }

         // The extension is the last dot-separated part; with no dot it is the whole expression.
         fileExtention = fileNameParts[fileNameParts.Length - 1];

         if (IsUnix)
            fileExtention = fileExtention.ToLower();

         // Middle parts are rejoined with dots: "CN2.000010001.mgt" gives file name "000010001",
         // and "A.b.c.mgt" gives "b.c". With only two parts the file name stays "" and HasFileName
         // is false.
         if (fileNameParts.Length > 2)
            for (int i = 1; i < fileNameParts.Length - 1; i++)
               fileName = fileName + fileNameParts[i] + (i < fileNameParts.Length - 2 ? "." : "");

         if (editStringValues.Length > 2)
         {
            hydrologicGroup = editStringValues[2];
            HydrologicGroupPartsLower = SplitCommaSeparatedExpressionLower(hydrologicGroup);

            if (editStringValues.Length > 3)
            {
               soilTexture = editStringValues[3];
               SoilTexturePartsLower = SplitCommaSeparatedExpressionLower(soilTexture);

               if (editStringValues.Length > 4)
               {
                  landuse = editStringValues[4];
                  LandusePartsLower = SplitCommaSeparatedExpressionLower(landuse);

                  if (editStringValues.Length > 5)
                  {
                     // The expanded list holds normalized numbers without duplicates, while
                     // SubbasinsString keeps the raw text as written.
                     subbasins = ParseSubbasins(editStringValues[5]);
                     SubbasinsString = editStringValues[5];

                     if (editStringValues.Length > 6)
                     {
                        slope = editStringValues[6];
                        SlopePartsLower = SplitCommaSeparatedExpressionLower(slope);

                        if (editStringValues.Length > 7)
                        {
                           ConditionalFilter = editStringValues[7];

                           if (!string.IsNullOrEmpty(ConditionalFilter))
                              ConditionalFilter = ConditionalFilter.Trim();
                        }
                     }
                  }
               }
            }
         }

         // A filter of only whitespace counts as no filter.
         HasConditionalFilter = !string.IsNullOrWhiteSpace(ConditionalFilter);

         // Throws from the constructor when parentheses are unbalanced, so no command object
         // exists for a malformed filter.
         if (HasConditionalFilter)
            ValidateConditionalFilteringExpression(ConditionalFilter);

         // Empty when the command has no second token.
         newValue = match.NextMatch().Value.Trim();
      }

      /// <summary>
      /// Compares only the totals of "(" and ")". "(a))" throws "Invalid expression term ')'", and
      /// "((a)" throws ") expected".
      /// </summary>
      public static void ValidateConditionalFilteringExpression(string filter)
      {
         var openParensCount = filter.Where(c => c == '(').Count();
         var closedParensCount = filter.Where(c => c == ')').Count();

         if (closedParensCount > openParensCount)
            throw new Exception("Invalid expression term ')'");

         if (openParensCount > closedParensCount)
            throw new Exception(") expected");
      }

      /// <summary>
      /// Round-trips through int, so "01,3-4" becomes "1","3","4"; non-numeric text throws
      /// FormatException from int.Parse.
      /// </summary>
      private string[] ParseSubbasins(string text)
      {
         List<string> indexes = new List<string>();
         int[] nums = ParameterInfo.ParseRange(text);

         foreach (int i in nums)
            indexes.Add(i.ToString());

         return indexes.ToArray();
      }

      public bool HasHydrologicGroup
      {
         get
         {
            return !string.IsNullOrEmpty(HydrologicGroup);
         }
      }

      public bool HasSoilTexture
      {
         get
         {
            return !string.IsNullOrEmpty(SoilTexture);
         }
      }

      public bool HasLanduse
      {
         get
         {
            return !string.IsNullOrEmpty(Landuse);
         }
      }

      public bool HasSubbasin
      {
         get
         {
            return Subbasins.Length != 0;
         }
      }

      public bool HasSlope
      {
         get
         {
            return !string.IsNullOrEmpty(Slope);
         }
      }

      public bool HasFileName
      {
         get
         {
            return !string.IsNullOrEmpty(FileName);
         }
      }

      public string CommandString
      {
         get
         {
            return commandString;
         }
      }

      public ParameterInfo ParameterInfo
      {
         get
         {
            return parameterInfo;
         }
      }

      // Contains extention of file
      public string FileExtention
      {
         get
         {
            return fileExtention;
         }
      }

      // Contains name of file
      public string FileName
      {
         get
         {
            return fileName;
         }
      }

      // "v": New Value, "r": Replaced value, "a" Add value to current.
      public string ChangeType
      {
         get
         {
            return changeType;
         }
      }

      public string HydrologicGroup
      {
         get { return hydrologicGroup; }
      }

      /// <summary>
      /// Stays null until the hydrologic group field is present; HydrologicGroupContains then
      /// throws ArgumentNullException from Enumerable.Contains. The same holds for the soil,
      /// landuse and slope lists below.
      /// </summary>
      IEnumerable<string> HydrologicGroupPartsLower { get; set; }

      public bool HydrologicGroupContains(string hydrologicGroup)
      {
         return ContainsExpression(HydrologicGroupPartsLower, hydrologicGroup);
      }

      public string SoilTexture
      {
         get { return soilTexture; }
      }

      IEnumerable<string> SoilTexturePartsLower { get; set; }

      public bool SoilTextureContains(string soilTexture)
      {
         return ContainsExpression(SoilTexturePartsLower, soilTexture);
      }

      public string Landuse
      {
         get { return landuse; }
      }

      IEnumerable<string> LandusePartsLower { get; set; }

      public bool LanduseContains(string landuse)
      {
         return ContainsExpression(LandusePartsLower, landuse);
      }

      public string[] Subbasins
      {
         get { return subbasins; }
      }

      public string Slope
      {
         get { return slope; }
      }

      IEnumerable<string> SlopePartsLower { get; set; }

      public bool SlopeContains(string slope)
      {
         return ContainsExpression(SlopePartsLower, slope);
      }

      public string NewValue
      {
         get { return newValue; }
      }

      public string SubbasinsString { get; private set; }

      /// <summary>
      /// Only the whole string is trimmed, not each item: " A, b ,," gives ["a"," b "], so a probe
      /// of "b" does not match the second entry.
      /// </summary>
      private static IEnumerable<string> SplitCommaSeparatedExpressionLower(string expression)
      {
         expression = expression.Trim();
         return expression.Split(',').Where(s => !string.IsNullOrWhiteSpace(s)).ToList().ConvertAll<string>(s => s.ToLower());
      }

      /// <summary>
      /// Lowercases only the probe and needs an exact match against a stored item.
      /// </summary>
      private static bool ContainsExpression(IEnumerable<string> data, string expression)
      {
         expression = expression.ToLower();
         return data.Contains(expression);
      }

      public bool HasConditionalFilter { get; private set; }
      public string ConditionalFilter { get; private set; }
   }
}
