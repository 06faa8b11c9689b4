using System;
using System.Collections.Generic;

namespace SWATFilesEditor
{
    //============================================================
    /// <summary>
    /// Represents a type that rapresents a collection of parameters
    /// </summary>
    public class ParameterDictionary : Dictionary<string, Parameter>
    {
        /// <summary>
        /// Parameters made by AddNewParameter take this source, and a later change to DataSource is
        /// pushed to every stored parameter.
        /// </summary>
        private IParameterDataSource dataSource;
        //........................................................
        /// <summary>
        /// Gets the set of parameters containing the specified column-set
        /// </summary>
        /// <param name="parameterName">The name of the parameter</param>
        /// <param name="columns">A range of column on which the parameters need to be coupled wit.</param>
        public Parameter[] GetColumns(string parameterName, string columns)
        {
            // Empty columns select every stored key whose name without "(...)" matches
            // case-insensitively, so "cn2" finds "cn2(1)" and "cn2(2)". Otherwise "1-2" expands to
            // "cn2(1)" and "cn2(2)", and each of these must exist.
            var collection = new List<Parameter>();
            // if the columns is unspecified, then it means that all of columns need to be considered
            if (string.IsNullOrEmpty(columns))
            {
                foreach (var key in ParameterInfo.GetAllParameterColumns(this.Keys,
                    ParameterInfo.GetParameterNameWithoutColumn(parameterName)))
                {
                    try
                    {
                        var parameter = this[key];
                        collection.Add(parameter);
                    }
                    catch (KeyNotFoundException)
                    { ThrowParameterNotFoundException(key); }
                }
            }
            else
            {
                foreach (var key in ParameterInfo.CombineParameterNameWithColumns(parameterName, columns))
                {
                    try
                    {
                        collection.Add(this[key]);
                    }
                    catch (KeyNotFoundException)
                    { ThrowParameterNotFoundException(key); }
                }
            }
            return collection.ToArray();
        }
        //........................................................
        /// <summary>
        /// Add a new item to the ParameterDictionary
        /// </summary>
        /// <param name="parameterName">The key for the new value 
        /// that is about to be added.</param>
        /// <param name="parameter">The value of the new parameter that is about to be added.</param>
        public void Add(string parameterName, Parameter parameter)
        {
            // Keys are stored lower-case while Name keeps the caller's spelling. Adding a name
            // that differs from an existing one only by case throws ArgumentException from the
            // base dictionary.
            parameter.Name = parameterName;
            base.Add(parameterName.ToLower(), parameter);
        }
        /// <summary>
        ///  Remove an item from the ParameterDictionary
        /// </summary>
        public void Remove(string parameterName)
        {
            // These members hide the Dictionary ones rather than override them. Code holding this
            // object as a Dictionary<string, Parameter> therefore uses exact keys, without
            // lower-casing.
            base.Remove(parameterName.ToLower());
        }
        /// <summary>
        /// Test to see if the key exists
        /// </summary>
        public bool ContainsKey(string parameterName)
        {
            return base.ContainsKey(parameterName.ToLower());
        }
        /// <summary>
        /// Test to see if the value exsists
        /// </summary>
        public bool ContainsValue(Parameter parameter)
        {
            return base.ContainsValue(parameter);
        }
        /// <summary>
        /// Gets the value of a parameter. 
        /// Throws exceptions when the parameter is not contained by the ParameterDictionary.
        /// </summary>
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
                    // Rethrown with the name as passed in, so the message shows the caller's
                    // casing.
                    throw new KeyNotFoundException(String.Format("The given parameter \"{0}\" was not present in the dictionary", parameterName));
                }
            }
        }
        //........................................................
        //-----------------------------------------------------------------------
        bool TryGetValue(string key, out Parameter value)
        {
            return base.TryGetValue(key.ToLower(), out value);
        }

        /// <summary>
        /// Constructor for the ParameterDictionary class
        /// </summary>
        public ParameterDictionary() : base() { }
        //.......................................................
        /// <summary>
        /// Constructor for the ParameterDictionary class
        /// </summary>
        /// <param name="dataSource">The IParameterDataSource.</param>
        public ParameterDictionary(IParameterDataSource dataSource)
            : base()
        { this.DataSource = dataSource; }
        //.......................................................
        /// <summary>
        /// Gets/Sets the IParameterDataSource
        /// </summary>
        public IParameterDataSource DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                foreach (var param in this.Values)
                {
                    if (!Object.ReferenceEquals(param.DataSource, value))
                        param.DataSource = value;
                }
            }
        }

        //......................................................................
        //....................................................................
        /// <summary>
        /// Adds a new parameter to the ParameterDictionary
        /// </summary>
        public Parameter AddNewParameter(string parameterName, int lineNumber)
        {
            return AddNewParameter(parameterName, lineNumber, "");
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// Adds a new parameter to the ParameterDictionary
        /// </summary>
        public Parameter AddNewParameter(string parameterName, int lineNumber, string f90Format)
        {
            return AddNewParameter(parameterName, lineNumber, -1, f90Format);
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// Adds a new parameter to the ParameterDictionary
        /// </summary>
        public Parameter AddNewParameter(string parameterName, int lineNumber, int position, string f90Format)
        {
            return AddNewParameter(parameterName, lineNumber, position, f90Format, false);
        }
        //....................................................................
        /// <summary>
        /// Adds a new parameter to the ParameterDictionary
        /// </summary>
        /// <param name="paramIsFunction">Sets/Gets whether to interpret the position value as a column number instead of
        /// a character position.</param>
        public Parameter AddNewParameter(string parameterName, int lineNumber, int position, string f90Format = "", bool paramIsFunction = false)
        {
            // Line and position are one-based here, as the Parameter constructor expects.
            var parameter = new Parameter(this.dataSource, lineNumber, position, f90Format, paramIsFunction);
            Add(parameterName, parameter);
            return parameter;
        }
        //--------------------------------------------------------------------
        private void ThrowParameterNotFoundException(string parameterName)
        {
            throw new Exception(String.Format("Parameter \"{0}\" not found!", parameterName));
        }
    }
}
