/*
 * Holds one name=value filter condition. OPSFile builds it from category text and tests it by
 * parsing both sides as numbers.
 */
namespace SWATFilesEditor.Filtering
{
    public class ParameterBinaryOperator
    {
        private string parameterName;
        private string parameterValue;

        public ParameterBinaryOperator(string parameterName, string parameterValue)
        {
            this.parameterName = parameterName;
            this.parameterValue = parameterValue;
        }

        public string ParameterName
        {
            get { return parameterName; }
        }

        public string ParameterValue
        {
            get { return parameterValue; }
        }

        public override string ToString()
        {
            // Rebuilds the name=value text it came from, without trimming either side.
            return string.Format("{0}={1}", ParameterName, ParameterValue);
        }
    }
}
