namespace Bratero.Modeling.UnitOperation.ControlLoop
{
    /// <summary>
    /// A timed control loop that checks the specified values in a stream and
    /// if the value deviates from the target value is changes the injection flow rate of the control
    /// product.
    /// </summary> 
    /// <seealso cref="IControlLoop" />
    public struct ControlValue : IControlLoop
    {
        /// <inheritdoc />
        public string ControlProduct { get; private set; }

        /// <inheritdoc />
        public string ControlStreamId { get; private set; }

        /// <inheritdoc />
        public string ControlParameter { get; private set; }

        /// <inheritdoc />
        public string TargetStreamId { get; private set; }

        /// <inheritdoc />
        public string TargetParameter { get; private set; }

        /// <inheritdoc />
        public double TargetValue { get; private set; }

        /// <inheritdoc />
        /// <remarks>
        /// It is possible that the control setpoint is not in the same units as
        /// the target value.  In this case the control logic needs to be able to convert
        /// the value from the units used to control to the units used by the controller product.
        /// For species based control loops this should always be set to one.
        /// </remarks>
        public double UnitConversionFactor
        {
            // A plain stream value needs no unit conversion, so the factor is fixed at 1 and
            // cannot be set; equality and hashing still include it to match the species loop.
            get { return 1; }
        }

        /// <summary>
        /// Initializes a species based control loop for stream values. This constructor uses the <see cref="ControlProduct" /> of the stream.
        /// </summary>
        /// <param name="controlStreamId">The control stream id.</param>
        /// <param name="controlParameter">The control parameter.</param>
        /// <param name="targetStreamId">The target stream id.</param>
        /// <param name="targetParameter">The target species.</param>
        /// <param name="targetValue">The target value for the control loop.</param>
        public ControlValue(
            string controlStreamId,
            string controlParameter,
            string targetStreamId,
            string targetParameter,
            double targetValue)
            : this(
              controlStreamId,
              null,
              controlParameter,
              targetStreamId,
              targetParameter,
              targetValue)
        {
           
        }

        /// <summary>
        /// Initializes a species based control loop for stream values.
        /// </summary>
        /// <param name="controlStreamId">The control stream id.</param>
        /// <param name="controlProduct">The name of the injected product.</param>
        /// <param name="controlParameter">The control parameter.</param>
        /// <param name="targetStreamId">The target stream id.</param>
        /// <param name="targetParameter">The target species.</param>
        /// <param name="targetValue">The target value for the control loop.</param>
        public ControlValue(
            string controlStreamId,
            string controlProduct,
            string controlParameter,
            string targetStreamId,
            string targetParameter,
            double targetValue)
        {
            // Unlike the species loop, no conversion or validation happens here; the target
            // parameter and value are stored exactly as given.
            this.ControlStreamId = controlStreamId;
            this.ControlParameter = controlParameter;

            this.TargetStreamId = targetStreamId;
            this.TargetParameter = targetParameter;
            this.TargetValue = targetValue;
            this.ControlProduct = controlProduct;
        }

        /// <inheritdoc />
        public static bool operator ==(ControlValue l, ControlValue r)
        {
            // The same null rules as the species loop apply: a missing ControlParameter or
            // ControlProduct only matches another missing one.
            if (l.ControlParameter == null && r.ControlParameter != null) return false;
            if (l.ControlParameter != null && r.ControlParameter == null) return false;
            if (l.ControlProduct == null && r.ControlProduct != null) return false;
            if (l.ControlProduct != null && r.ControlProduct == null) return false;

            return l.ControlStreamId == r.ControlStreamId &&
                   l.TargetStreamId == r.TargetStreamId &&
                   l.TargetParameter == r.TargetParameter &&
                   l.TargetValue == r.TargetValue &&
                   l.UnitConversionFactor == r.UnitConversionFactor &&
                  ((l.ControlParameter == null && r.ControlParameter == null) ||
                   (l.ControlParameter == r.ControlParameter)) &&
                  ((l.ControlProduct == null && r.ControlProduct == null) ||
                   (l.ControlProduct == r.ControlProduct));
        }

        /// <inheritdoc />
        public static bool operator !=(ControlValue l, ControlValue r)
        {
            return !(l == r);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // The type test comes before the unbox, so a boxed loop of a different type returns
            // false instead of throwing an invalid cast exception.
            return null != obj && obj is ControlValue && (this == (ControlValue)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // 2166136261 and 16777619 are the 32-bit FNV offset basis and prime; the cast
                // reinterprets the basis, which exceeds int range, inside the unchecked block.
                int hash = (int)2166136261;

                // The stream ids and TargetParameter are hashed without null checks, so a loop
                // constructed with a null id throws here even though == accepts it.
                hash = (hash * 16777619) ^ ControlStreamId.GetHashCode();
                // ControlProduct and ControlParameter are only mixed in when present, which stays
                // consistent with equality because == requires both sides to be null together.
                if (ControlProduct != null)
                {
                    hash = (hash * 16777619) ^ ControlProduct.GetHashCode();
                }
                if (ControlParameter != null)
                {
                    hash = (hash * 16777619) ^ ControlParameter.GetHashCode();
                }
                hash = (hash * 16777619) ^ TargetStreamId.GetHashCode();
                hash = (hash * 16777619) ^ TargetParameter.GetHashCode();
                hash = (hash * 16777619) ^ TargetValue.GetHashCode();
                hash = (hash * 16777619) ^ UnitConversionFactor.GetHashCode();
                return hash;
            }
        }
    }
}
