/*
 * Splits a parameter spec of the form NAME(columns){category} into a name (which keeps any
 * parentheses), the column range text and a category. The category is trimmed of spaces and
 * commas. The static helpers do the string work and are also used by EditParameterCommand and
 * ParameterDictionary. ParseRange expands range lists such as "1-3,5" into numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SWATFilesEditor
{
   public class ParameterInfo
   {
      string name;
      string infoString;
      string columns;
      bool hasCategory = true;
      bool hasColumn = true;

      /// <summary>
      /// Example: "SOL_K(1-3){Sc,}" gives category "Sc", name "SOL_K(1-3)", columns "1-3" and
      /// HasColumn true. "X{}" gives HasCategory false but HasCategoryOrEmptyCategory true.
      /// </summary>
      public ParameterInfo(string parameterInfoString)
      {
         Category = GetParameterCategory(parameterInfoString);

         hasCategory = !string.IsNullOrWhiteSpace(Category);

         HasCategoryOrEmptyCategory = HasAnyCategoryOrEmptyCategory(parameterInfoString);

         // Trimming can empty a category such as "{ , }", so hasCategory is recomputed after it.
         if (hasCategory)
         {
            Category = Category.Trim(new char[] { ' ', ',' });
            hasCategory = !string.IsNullOrWhiteSpace(Category);
         }

         name = GetParameterName(parameterInfoString);
         infoString = parameterInfoString;

         columns = GetParameterNameColumns(name);

         hasColumn = name.Contains("(");
      }

      public string InfoString
      {
         get { return infoString; }
      }

      public string Name
      {
         get { return name; }
      }

      public string Category { get; private set; }

      /// <summary>
      /// Returns whether the parameter info has a category such as "{Sc}",.  If the parameter info
      /// has empty brackets, such as "{}", the property is true, however the "HasCategory" property
      /// is false.
      /// </summary>
      public bool HasCategoryOrEmptyCategory { get; private set; }

      public bool HasCategory
      {
         get { return hasCategory; }
      }

      public bool HasColumn
      {
         get { return hasColumn; }
      }

      public string Columns
      {
         get { return columns; }
      }

      /// <summary>
      /// Order is kept and duplicates are removed: "1-3,5,3" gives 1,2,3,5. A descending range such
      /// as "5-3" adds nothing. Non-numeric parts throw FormatException.
      /// </summary>
      public static int[] ParseRange(string rangeText)
      {
         List<int> indexes = new List<int>();

         if (string.IsNullOrEmpty(rangeText))
            return indexes.ToArray();

         string[] parts = rangeText.Split(new char[] { ',' });

         foreach (string rangePart in parts)
         {
            if (rangePart.Contains("-"))
            {
               string[] nums = rangePart.Split(new char[] { '-' });
               int s = int.Parse(nums[0].Trim());
               int e = int.Parse(nums[1].Trim());
               for (int i = s; i <= e; i++)
                  indexes.Add(i);
            }
            else
            {
               int sub = int.Parse(rangePart.Trim());
               indexes.Add(sub);
            }
         }

         return indexes.Distinct().ToArray();
      }

      /// <summary>
      /// Returns the text between the first "{" and the next "}"; with no "}", it returns the rest
      /// after "{" ("A{x" gives "x").
      /// </summary>
      public static string GetParameterCategory(string parameterInfoString)
      {
         if (parameterInfoString.Contains("{"))
         {
            parameterInfoString = parameterInfoString.Split(new char[] { '{' })[1];
            return parameterInfoString.Split(new char[] { '}' })[0];
         }
         else
            return "";
      }

      public static bool HasAnyCategoryOrEmptyCategory(string parameterInfoString)
      {
         return parameterInfoString.Contains("{") && parameterInfoString.Contains("}");
      }

      public static string GetParameterName(string parameterInfoString)
      {
         if (parameterInfoString.Contains("{"))
            return parameterInfoString.Split(new char[] { '{' })[0];
         else
            return parameterInfoString;
      }

      /// <summary>
      /// Checks for "(" in the name before any "{", but splits the full string: "SOL_K(2){x}" gives
      /// "2".
      /// </summary>
      public static string GetParameterNameColumns(string parameterInfoString)
      {
         if (GetParameterName(parameterInfoString).Contains("("))
            return parameterInfoString.Split(new char[] { '(' })[1].Split(new char[] { ')' })[0];
         else
            return "";
      }

      /// <summary>
      /// "SOL_K(2){x}" gives "SOL_K", so columns and category are both dropped.
      /// </summary>
      public static string GetParameterNameWithoutColumn(string parameterInfoString)
      {
         string name = GetParameterName(parameterInfoString);
         if (name.Contains("("))
            return parameterInfoString.Split(new char[] { '(' })[0];
         else
            return name;
      }

      /// <summary>
      /// Compares names without their columns, ignoring case, and returns the matching entries
      /// unchanged.
      /// </summary>
      public static string[] GetAllParameterColumns(IEnumerable<string> parametersNameDomain, string parameterName)
      {
         string lowerCasedParameterName = parameterName.ToLower();

         List<string> result = new List<string>();
         foreach (string parameter in parametersNameDomain)
            if (GetParameterNameWithoutColumn(parameter).ToLower() == lowerCasedParameterName)
               result.Add(parameter);

         return result.ToArray();
      }

      /// <summary>
      /// "SOL_K" with "1-2" gives "SOL_K(1)" and "SOL_K(2)"; empty columns give an empty array.
      /// </summary>
      public static string[] CombineParameterNameWithColumns(string parameterName, string columns)
      {
         List<string> result = new List<string>();

         if (!string.IsNullOrEmpty(columns))
            foreach (int i in ParseRange(columns))
               result.Add(string.Format("{0}({1})", parameterName, i));
         return result.ToArray();
      }

      public override string ToString()
      {
         return infoString;
      }

   }
}
