using Bratero.Modeling.Diagnostics.Logging;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Represents a <see cref="HeatAdjusterModel"/> used to add heat to or remove heat from a <see cref="Stream"/>.
    /// </summary>
    public class HeatAdjusterModel : UnitModel
    {
        /// <summary>
        /// Only one of the three targets is set by each constructor; Solve checks them in the order
        /// temperature, specific enthalpy, then power adjustment.
        /// </summary>
        private Temperature TargetTemperature { get; set; }

        private Power HeatAdjustment { get; set; }

        private SpecificEnthalpy TargetSpecificEnthalpy { get; set; }

        /// <summary>
        /// Gets the heat change from this <see cref="UnitModel"/>.
        /// </summary>
        /// <value>
        /// The heat change from this <see cref="UnitModel"/>.
        /// </value>
        /// <remarks>
        /// This property is calculated during the <see cref="UnitModel.Solve(IEnumerable{string}, IEnumerable{Stream})"/> method.
        /// </remarks>
        public Power HeatChange { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatAdjusterModel"/> class.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <param name="targetTemperature">The target outlet <see cref="Temperature"/> after heat is added or removed.</param>
        /// <param name="products">The products added in this unit operation.</param>
        public HeatAdjusterModel(string id, Temperature targetTemperature, params Product[] products)
            : base(id, products)
        {
            TargetTemperature = targetTemperature;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatAdjusterModel"/> class.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <param name="adjustment">The <see cref="Power"/> added or removed.</param>
        /// <param name="products">The products added in this unit operation.</param>
        public HeatAdjusterModel(string id, Power adjustment, params Product[] products)
            : base(id, products)
        {
            HeatAdjustment = adjustment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatAdjusterModel"/> class.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <param name="targetSpecificEnthalpy">The target outlet <see cref="SpecificEnthalpy"/> after heat is added or removed.</param>
        /// <param name="products">The products added in this unit operation.</param>
        public HeatAdjusterModel(string id, SpecificEnthalpy targetSpecificEnthalpy, params Product[] products)
            : base(id, products)
        {
            TargetSpecificEnthalpy = targetSpecificEnthalpy;
        }

        private HeatAdjusterModel(HeatAdjusterModel model)
            : base(model)
        {
        }

        #region Methods: Protected internal

        /// <summary>
        /// Creates a deep clone of the current <see cref="UnitModel"/> object.
        /// </summary>
        /// <returns>
        /// An <see cref="UnitModel"/> that is a deep clone of the current object.
        /// </returns>
        protected internal override UnitModel DeepClone()
        {
            return new HeatAdjusterModel(this)
                {
                    TargetTemperature = TargetTemperature,
                    TargetSpecificEnthalpy = TargetSpecificEnthalpy,
                    HeatAdjustment = HeatAdjustment,
                    HeatChange = HeatChange
                };
        }

        /// <summary>
        /// Clears the output.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Clear extended properties
            HeatChange = default(Power);
        }

        /// <summary>
        /// The core functionality for solving a <see cref="UnitModel"/>.
        /// </summary>
        /// <param name="targetStreamIds">The stream identifiers to be targeted.</param>
        /// <param name="inStreams">The incoming streams to be used for the calculation.</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Previous HeatChange is reset before validation so a failed solve does not leave a
            // stale value.
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, 1, 1);
            // The inlet is cloned so initializing it with the new state does not alter the
            // upstream stream object.
            var stream = inStreams.First().DeepClone();
            stream.Id = targetStreamIds.First();
            var inPower = stream.HeatRate();

            Steam97 steam97;
            // A default temperature means "not set", so a genuine target equal to the default
            // value would fall through to the enthalpy or power path.
            if (TargetTemperature != default(Temperature))
            {
                steam97 = new Steam97(stream.Pressure, TargetTemperature);
            }
            else
            {
                var targetSpecificEnthalpy = TargetSpecificEnthalpy != default(SpecificEnthalpy)
                                                 ? TargetSpecificEnthalpy
                                                 : (inPower + HeatAdjustment) / stream.MassRate;
                // If the target enthalpy is zero, default to 10% above the input stream enthalpy.
                if (targetSpecificEnthalpy == SpecificEnthalpy.Zero)
                {
                    // at really low temperatures, some Specific enthalpy could be 0
                    targetSpecificEnthalpy = stream.SpecificEnthalpy * 1.1;
                }
                // Pressure is held at the inlet value; only temperature or enthalpy changes across
                // the adjuster.
                steam97 = new Steam97(stream.Pressure, targetSpecificEnthalpy);
            }

            stream.Initialize(steam97);
            // HeatChange is positive when heat is added and negative when removed.
            HeatChange = stream.HeatRate() - inPower;

            OutputStreams = new List<Stream>
                                {
                                    stream
                                };
            Messages = new List<Message>();
        }
        #endregion
    }
}
