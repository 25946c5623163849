/*
 * Holds one controller parameter's id, name and unit, together with low and high limits that may
 * be null.
 */
namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ControllerParameter
    {
        public ControllerParameter()
        { }

        /// <summary>
        /// Stores both limits exactly as passed. Nothing checks that the low value is below the
        /// high value, or that either one is present.
        /// </summary>
        public ControllerParameter(int parameterId, string parameterName, string unit, double? parameterLowValue, double? parameterHighValue)
        {
            this.ParameterId = parameterId;
            this.ParameterName = parameterName;
            this.Unit = unit;
            this.ParameterLowValue = parameterLowValue;
            this.ParameterHighValue = parameterHighValue;
        }

        public int ParameterId { get; set; }

        public string ParameterName { get; set; }

        public string Unit { get; set; }

        public double? ParameterLowValue { get; set; }

        public double? ParameterHighValue { get; set; }
    }
}
