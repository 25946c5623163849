using Velrirel.Numerics;
using Velrirel.Thermo;
using System;
using System.Reflection;

namespace Bratero.Modeling.UnitOperation.ControlLoop
{
    /// <summary>
    /// Scalar containing values based on a subunit type.
    /// </summary>
    public struct ControlScalar<TScalar, TSubunit> : IControlLoop
       where TScalar : struct, IComparable, IScalar<TSubunit>
       where TSubunit : struct, IComparable
    {
        /// <summary>
        /// Gets the listed product in the Control Loop.
        /// </summary>
        public string ControlProduct { get; private set; }

        /// <summary>
        /// Gets the ID of the control stream.
        /// </summary>
        public string ControlStreamId { get; private set; }

        /// <summary>
        /// Gets the parameter being Controlled.
        /// </summary>
        public string ControlParameter { get; private set; }

        /// <summary>
        /// Gets the target value's stream ID
        /// </summary>
        public string TargetStreamId { get; private set; }

        /// <summary>
        /// Gets the target value's parameter
        /// </summary>
        public string TargetParameter { get; private set; }

        /// <summary>
        /// Gets the target value in its base unit, (see <see cref="DoseRateScalar"/>)
        /// </summary>
        public double TargetValue { get; private set; }

        /// <summary>
        /// Gets the unit conversion factor (e.g. to convert from PPM)
        /// </summary>
        public double UnitConversionFactor { get; private set; }

        /// <summary>
        /// Constucts a new Control Loop
        /// </summary>
        /// <param name="controlStreamId">ID of the Control Stream</param>
        /// <param name="controlParameter">Parameter being controlled.  If <paramref name="controlProduct"/> is null, <paramref name="controlParameter"/> must be a DoseRate scalar.  Otherwise, <paramref name="controlParameter"/> must be be a valid field name</param>
        /// <param name="targetStreamId">ID of the Target Stream</param>
        /// <param name="target">Target Value</param>
        /// <param name="unit">Unit of the target value</param>
        public ControlScalar(string controlStreamId, string controlParameter, string targetStreamId, double target, TSubunit unit)
            : this(controlStreamId, null, controlParameter, targetStreamId, target, unit)
        {
        }

        /// <summary>
        /// TScalar must expose a static field named Conversions of type Conversion&lt;TSubunit&gt;;
        /// otherwise this throws.
        /// </summary>
        public ControlScalar(string controlStreamId, string controlProduct, string controlParameter, string targetStreamId, double target, TSubunit unit)
            : this()
        {
            if (!typeof(TSubunit).GetTypeInfo().IsEnum)
                throw new ArgumentException("The subunit should be an enum type", "unit");

            var scalarType = typeof(TScalar);
            var scalarField = scalarType.GetRuntimeField("Conversions");
            if (scalarField == null)
                throw new NotSupportedException(string.Format("{0} type is not supported", scalarType.Name));

            var conv = (Conversion<TSubunit>)scalarField.GetValue(null);

            this.ControlStreamId = controlStreamId;
            this.ControlParameter = controlParameter;
            this.TargetStreamId = targetStreamId;
            this.ControlProduct = controlProduct;
            this.TargetValue = conv.ToBase(target, unit);
            this.TargetParameter = scalarType.Name;
            // Ratio of entered value to base value; for example 5 ppm becoming 0.000005 in base
            // gives 1e6. A target of zero gives NaN.
            this.UnitConversionFactor = target / this.TargetValue;
        }

        /// <summary>
        /// Determines whether the specified values are equal.
        /// </summary>
        public static bool operator ==(ControlScalar<TScalar, TSubunit> l, ControlScalar<TScalar, TSubunit>  r)
        {
            // Special handling for ControlParameter, handles case where it is null, so it is not condidered equal when r has a value.
            if (l.ControlParameter == null && r.ControlParameter != null)
                return false;

            // Null and non-null ControlParameter or ControlProduct never compare equal; two nulls
            // do.
            if (l.ControlParameter != null && r.ControlParameter == null)
                return false;

            // Special handling for ControlProduct, handles case where it is null, so it is not condidered equal when r has a value.
            if (l.ControlProduct == null && r.ControlProduct != null)
                return false;

            if (l.ControlProduct != null && r.ControlProduct == null)
                return false;

            // Doubles are compared exactly, so targets whose conversion rounds differently are
            // unequal.
            return l.ControlStreamId == r.ControlStreamId
                && l.TargetStreamId == r.TargetStreamId
                && l.TargetParameter == r.TargetParameter
                && l.TargetValue == r.TargetValue
                && l.UnitConversionFactor == r.UnitConversionFactor
                && (l.ControlParameter == null && r.ControlParameter == null || l.ControlParameter == r.ControlParameter)
                && (l.ControlProduct == null && r.ControlProduct == null || l.ControlProduct == r.ControlProduct);
        }

        /// <summary>
        /// Determines whether the specified values are not equal.
        /// </summary>
        public static bool operator !=(ControlScalar<TScalar, TSubunit> l, ControlScalar<TScalar, TSubunit> r)
        {
            return !(l == r);
        }

        /// <summary>
        /// Determine whether the specified <see cref=" System.Object">Object</see> is equal to the current <see cref=" System.Object">System.Object</see>.
        /// </summary>
        /// <param name="obj" cref=" System.Object">Object</param> to compare with the current <see cref=" System.Object">System.Object</see>.
        public override bool Equals(object obj)
        {
            // Checks the exact generic type, so instances with different TScalar or TSubunit are
            // never equal.
            return obj != null && obj is ControlScalar<TScalar, TSubunit> && this == (ControlScalar<TScalar, TSubunit>)obj;
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // FNV-style mixing; ControlStreamId, TargetStreamId and TargetParameter must be
            // non-null or GetHashCode throws.
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ ControlStreamId.GetHashCode();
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
