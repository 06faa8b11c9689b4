/*
 * Holds a parameter name and value fixed at construction and formats them as name=value; for
 * example, ("CN2", "70") gives "CN2=70".
 */
using SWATFilesEditor;
namespace SWATFilesEditor.Filtering
{
    public class ParameterBinaryOperator
    {
        string parameterName;
        string parameterValue;
        public ParameterBinaryOperator(string parameterName, string parameterValue)
        {
            this.parameterName = parameterName;
            this.parameterValue = parameterValue;
        }
        public string ParameterName
        {
            get { return this.parameterName; }
        }

        public string ParameterValue
        {
            get { return this.parameterValue; }
        }
        /// <summary>
        /// string.Format writes a null argument as an empty string, so ("CN2", null) gives "CN2=".
        /// </summary>
        public override string  ToString()
        {
            return string.Format("{0}={1}",ParameterName,ParameterValue);
        }
    }
}
