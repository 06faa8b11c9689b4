/*
 * Stores Parameter objects under lowercased names. The Add, Remove, ContainsKey, indexer and
 * TryGetValue members here lowercase the name, so lookups ignore case while Parameter.Name keeps
 * the casing given. These members hide the base Dictionary members rather than override them, so
 * code holding a Dictionary<string, Parameter> reference uses exact-case keys. Setting DataSource
 * pushes the new source into every stored parameter. GetColumns uses ParameterInfo to resolve
 * column families written as NAME(n).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SWATFilesEditor
{
   public class ParameterDictionary : Dictionary<string, Parameter>
   {
      IParameterDataSource dataSource;

      /// <summary>
      /// With no columns, this returns every key whose name without "(...)" matches: "SOL_K" finds
      /// "sol_k(1)" and "sol_k(2)". With columns "1-2", it looks up "SOL_K(1)" and "SOL_K(2)"
      /// through the lowercasing indexer. A missing name throws a plain Exception ("not found")
      /// instead of KeyNotFoundException.
      /// </summary>
      public Parameter[] GetColumns(string parameterName, string columns)
      {
         List<Parameter> values = new List<Parameter>();
         if (string.IsNullOrEmpty(columns))
         {
            foreach (string parameterColumn in ParameterInfo.GetAllParameterColumns(Keys, ParameterInfo.GetParameterNameWithoutColumn(parameterName)))
            {
               try
               {
                  Parameter p = this[parameterColumn];
                  values.Add(p);
               }
               catch (KeyNotFoundException)
               {
                  ThrowParameterNotFoundException(parameterColumn);
               }
            }
         }
         else
         {
            foreach (string parameterColumn in ParameterInfo.CombineParameterNameWithColumns(parameterName, columns))
            {
               try
               {
                  values.Add(this[parameterColumn]);
               }
               catch (KeyNotFoundException)
               {
                  ThrowParameterNotFoundException(parameterColumn);
               }
            }
         }
         return values.ToArray();
      }

      /// <summary>
      /// Sets Name before inserting. For a duplicate key, Dictionary throws ArgumentException after
      /// the parameter's Name has already been changed.
      /// </summary>
      public void Add(string parameterName, Parameter parameter)
      {
         parameter.Name = parameterName;
         base.Add(parameterName.ToLower(), parameter);
      }

      public void Remove(string parameterName)
      {
         base.Remove(parameterName.ToLower());
      }

      public bool ContainsKey(string parameterName)
      {
         return base.ContainsKey(parameterName.ToLower());
      }

      public bool ContainsValue(Parameter parameter)
      {
         return base.ContainsValue(parameter);
      }

      public new Parameter this[string parameterName]
      {
         get
         {
            try
            {
               return base[parameterName.ToLower()];
            }
            catch (KeyNotFoundException)
            {
               throw new KeyNotFoundException(string.Format("The given parameter \"{0}\" was not present in the dictionary",parameterName));
            }
         }
      }

      bool TryGetValue(string key, out Parameter value)
      {
         return base.TryGetValue(key.ToLower(), out value);
      }

      public ParameterDictionary()
         : base() { }

      /// <summary>
      /// The dictionary is still empty here, so the setter only stores the source.
      /// </summary>
      public ParameterDictionary(IParameterDataSource dataSource)
      {
         DataSource = dataSource;
      }

      public IParameterDataSource DataSource
      {
         get { return dataSource; }
         set
         {
            dataSource = value;
            // Stored parameters share the dictionary's source, so later edits through any of them
            // change the same Lines array.
            foreach (Parameter item in Values)
               if (item.DataSource != value)
                  item.DataSource = value;
         }
      }

      public Parameter AddNewParameter(string parameterName, int lineNumber)
      {
         return AddNewParameter(parameterName, lineNumber, "");
      }

      public Parameter AddNewParameter(string parameterName, int lineNumber, string f90Format)
      {
         return AddNewParameter(parameterName, lineNumber, -1, f90Format);
      }

      public Parameter AddNewParameter(string parameterName, int lineNumber, int position, string f90Format)
      {
         return AddNewParameter(parameterName, lineNumber, position, f90Format, false);
      }

      /// <summary>
      /// Takes 1-based line and position values, as Parameter converts them, and binds the
      /// parameter to the current data source.
      /// </summary>
      public Parameter AddNewParameter(string parameterName, int lineNumber, int position, string f90Format, bool usePositionAsColumn)
      {
         Parameter parameter = new Parameter(dataSource, lineNumber, position, f90Format, usePositionAsColumn);
         this.Add(parameterName, parameter);
         return parameter;
      }


      void ThrowParameterNotFoundException(string parameterName)
      {
         throw new Exception(string.Format("Parameter \"{0}\" not found!", parameterName));
      }
   }
}
