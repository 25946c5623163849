using Velrirel.Numerics;
using Bratero.Modeling.Species;
using System;
using System.Linq;
using System.Reflection;

namespace Bratero.Modeling.UnitOperation.ControlLoop
{
    /// <summary>
    /// A timed control loop that checks the specified values in a slice for a mass stream and
    /// if the value deviates from the target value is changes the injection flow rate of the control
    /// product.
    /// </summary> 
    public struct ControlSpecies<TSpecies, TSubunit> : IControlLoop where TSpecies : ISpecies where TSubunit : struct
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

        /// <remarks>
        /// It is possible that the control setpoint is not in the same units as
        /// the target value.  In this case the control logic needs to be able to convert
        /// the value from the units used to control to the units used by the controller product.
        /// </remarks>
        public double UnitConversionFactor { get; private set; }

        /// <summary>
        /// Initializes a species based control loop for stream values. This constructor
        /// uses the control product of the stream.
        /// </summary>
        /// <param name="controlStreamId">The control stream id.</param>
        /// <param name="controlParameter">The control parameter.</param>
        /// <param name="targetStreamId">The target stream id.</param>
        /// <param name="target">The target value for the control loop.</param>
        /// <param name="unit">The unit the control loop
        /// </param>
        /// <example>
        /// <para>
        /// The actual calcium on the BDPET making value may depend on the conditions. Therefore
        /// while the target could be described in units of kg/&#956;S or
        /// kg/&#956;S/&#957;C, the flow rate has to be manipulated in units of kg/s.
        /// </para>
        /// <para>The following example declares such a control loop:</para>
        /// <code language="c#">
        /// Specification.ControlLoop =
        ///    new ControlLoop&lt;CalciumCarbonate,Velrirel.Numerics.RelativeConductivity&gt;
        ///    (PAPER_WHITEWATER, ProductNames.BD, "Ca",
        ///    SLURRY, "Ca",
        ///    CALCIUM_TARGET, RelativeConductivity.MicroSiemensPerCentimeter);
        /// </code>
        /// </example>
        /// <seealso cref="ISpecies"/>
        /// <seealso cref="ControlProduct"/>
        public ControlSpecies(
            string controlStreamId,
            string controlParameter,
            string targetStreamId,
            double target,
            TSubunit unit)
            : this(
              controlStreamId,
              null,
              controlParameter,
              targetStreamId,
              target,
              unit)
        {   
        }

        /// <summary>
        /// Initializes a species based control loop for stream values.
        /// </summary>
        /// <param name="controlStreamId">The control stream id.</param>
        /// <param name="controlProduct">The name of the injected product.</param>
        /// <param name="controlParameter">The control parameter.</param>
        /// <param name="targetStreamId">The target stream id.</param>
        /// <param name="target">The target value for the control loop.</param>
        /// <param name="unit">The unit the control loop
        /// </param>
        public ControlSpecies(
            string controlStreamId,
            string controlProduct,
            string controlParameter,
            string targetStreamId,
            double target,
            TSubunit unit)
        {
            // Conversion<TSubunit> is indexed by an enum unit, so any other struct type is
            // rejected here, before any reflection on the species type.
            if (!typeof(TSubunit).GetTypeInfo().IsEnum)
            {
                throw new ArgumentException("The subunit should be an enum type", "unit");
            }

            var type = typeof(TSpecies);
            var fields = type.GetRuntimeFields();
            // The species type must expose a static field named exactly "Conversions"; a species
            // without one cannot take part in a control loop and fails at construction, not at run
            // time.
            var field = fields.FirstOrDefault(f => f.Name == "Conversions");
            if (null == field)
            {
                throw new NotSupportedException(string.Format("{0} type is not supported", type.Name));
            }

            // SHORT_NAME supplies TargetParameter, so the measured parameter always follows from
            // the species type rather than from a constructor argument.
            var short_name = fields.FirstOrDefault(f => f.Name == "SHORT_NAME");
            if (null == short_name)
            {
                throw new NotSupportedException(string.Format("{0} type is not supported", type.Name));
            }

            // Both fields are read with a null instance, so they must be static; the cast fails if
            // Conversions is declared for a different unit enum than TSubunit.
            var c = (Conversion<TSubunit>)field.GetValue(null);
             
            ControlStreamId = controlStreamId;
            ControlParameter = controlParameter;
            TargetStreamId = targetStreamId;
            ControlProduct = controlProduct;
            TargetParameter = short_name.GetValue(null).ToString();

            // TargetValue is stored in the species' base unit, so two loops given the same
            // setpoint in different units compare equal when their base values match.
            TargetValue = c.ToBase(target, unit);
            // Ratio of the setpoint as given to its base-unit value; for example a target of 500
            // that converts to 0.5 in base units gives a factor of 1000. A target that converts to
            // zero makes this NaN or infinity.
            UnitConversionFactor = target / TargetValue;
        }

        /// <inheritdoc />
        public static bool operator ==(ControlSpecies<TSpecies, TSubunit> l, ControlSpecies<TSpecies, TSubunit> r)
        {
            // A null and a non-null ControlParameter or ControlProduct never match, so a loop
            // built with the shorter constructor never equals one naming a product.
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
        public static bool operator !=(ControlSpecies<TSpecies, TSubunit> l, ControlSpecies<TSpecies, TSubunit> r)
        {
            return !(l == r);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return null != obj && obj is ControlSpecies<TSpecies, TSubunit> && (this == (ControlSpecies<TSpecies, TSubunit>)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // FNV-style mixing: the offset basis is multiplied by the prime and XORed with each
            // field's hash, so wrapping on overflow is expected.
            unchecked // Overflow is fine, just wrap
            {
                int hash = (int)2166136261;

                // ControlStreamId, TargetStreamId and TargetParameter are hashed without null
                // checks, so a loop built with a null id throws here even though == accepts it.
                hash = (hash * 16777619) ^ ControlStreamId.GetHashCode();
                // Null optional fields are skipped rather than mixed in, which keeps equal loops
                // hashing equally because == requires both sides to be null together.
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
