namespace Bratero.Modeling.UnitOperation.ControlLoop
{
    /// <summary>
    /// Ties a settable parameter of one unit to a measured value of a target stream that is driven
    /// toward TargetValue.
    /// </summary>
    public abstract class BaseControlLoop
    {
        /// <summary>
        /// Name of the process which contains the control parameter.
        /// </summary>
        public string ControlUnitOpId
        {
            get; protected set;
        }
        /// <summary>
        /// Name of the parameter inside of the control process which is to be set.
        /// </summary>
        public string ControlParameter
        {
            get; protected set;
        }
        /// <summary>
        /// Id of the target stream whose measurement is to be controlled.
        /// </summary>
        public string TargetStreamId
        {
            get; protected set;
        }
        /// <summary>
        /// Name of the target stream's measurement to be controlled.
        /// </summary>
        public string TargetParameter
        {
            get; protected set;
        }
        /// <summary>
        /// The desired value for the target.
        /// </summary>
        public double? TargetValue
        {
            // Null means the loop has no target value.
            get; protected set;
        }
        /// <summary>
        /// The conversion factor for the target to be controlled.
        /// </summary>
        public double UnitConversionFactor
        {
            get; protected set;
        }
    }
}
