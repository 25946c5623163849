/*
 * Builds a single cooling-water output stream from a makeup stream. Solve clones the makeup stream
 * named in Parameters and adds the species returned by its NaCl charge balance. It then mixes in
 * every product except the pH setpoint product. When a setpoint product is named, it doses that
 * product by the amount pHHelper computes for the target pH. Finally it sets the outlet
 * temperature, speciates if needed, and publishes the stream with its messages.
 */
using System.Collections.Generic;
using System.Linq;

using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.CoolingTower;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Represents a model class for On-Line Tower Optimizer (OTO)
    /// </summary>    
    public class OTOModel : UnitModel
    {
        #region Properties

        /// <summary>
        /// Private setter, so only the constructor and the DeepClone initializer assign it; the
        /// setpoint inside can still be replaced through its own public setter.
        /// </summary>
        internal OTOParameters Parameters { get; private set; }

        /// <summary>
        /// Only Solve assigns this, and only when a setpoint product is named with a positive
        /// value; a run without dosing leaves the value from the previous run.
        /// </summary>
        public Velrirel.Numerics.SI.MassRate phProductUsage { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Used only by DeepClone: the base copy constructor carries the shared unit state, and the
        /// object initializer there fills the OTO-specific properties.
        /// </summary>
        private OTOModel(OTOModel model)
            : base(model)
        { }

        /// <summary>
        /// controlLoops defaults to null and is stored as given; products go to the base model and
        /// are later split into setpoint and non-setpoint groups in Solve.
        /// </summary>
        public OTOModel(string id, OTOParameters parameters, IEnumerable<BaseControlLoop>? controlLoops = null, params Product[] products)
            : base(id, products)
        {
            ControlLoops = controlLoops;
            this.Parameters = parameters;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Parameters is copied through OTOParameters.DeepClone so the clone gets its own parameter
        /// object, while phProductUsage is assigned across as is.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new OTOModel(this)
            {
                Parameters = this.Parameters.DeepClone(),
                phProductUsage = this.phProductUsage
            };
        }

        protected internal override void Initialize(Bratero.Modeling.Graph.Connectors connectors, IEnumerable<UnitModel> unitOperations)
        {
            base.Initialize(connectors, unitOperations);
        }

        /// <summary>
        /// Validates the inputs for solving the unit operation model
        /// </summary>
        /// <param name="model">The <see cref="UnitModel"/> to which the streams belong</param>
        /// <param name="targetStreamIds">Target stream ids</param>
        /// <param name="inStreams">Input <see cref="Stream"/>s</param>
        /// <param name="modelTargetIds">The map of all stream ids connected from the model</param>
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds,
            int minInputStreams = -1, int maxInputStreams = -1)
        {
            //Check for basic requirements
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);
            // The range check applies only when a setpoint product is named; bounds are inclusive,
            // so 6.5 and 10 pass while 6.4 or 10.1 throw.
            if (!string.IsNullOrEmpty(Parameters.Setpoint.ProductName))
            {
                if (Parameters.Setpoint.Value < 6.5 || Parameters.Setpoint.Value > 10)
                {
                    throw new ArgumentException(string.Format(ErrorStrings.CoolingTowerInvalidSetpoint, Id, Parameters.Setpoint.Value), nameof(Parameters.Setpoint));
                }
            }
        }


        /// <summary>
        /// Performs the OTO recommended pH for the given makeup streams and products. Outputs the cooling water after dosing the products
        /// with the <see cref="UnitModel"/>.
        /// </summary>
        /// <param name="targetStreamIds">Id of the target</param>
        /// <param name="inStreams">Input <see cref="Stream"/>s</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Only the stream whose Id matches MakeupStreamId is used and other inputs are
            // ignored; it is cloned so the balancing and mixing below leave the caller's stream
            // untouched.
            var makeupStream = inStreams.FirstOrDefault(s => s.Id == Parameters.MakeupStreamId)?.DeepClone();
            var messages = new List<Message>();

            // The charge balance returns a balancing species, and its first value is added to the
            // existing conventional value of the species with the same short name.
            var balanceSpecies = makeupStream.ChargeBalance(Streams.ConductivityBalanceSalts.NaCl);
            makeupStream.Conventional.SetValueByName(balanceSpecies.ShortName, makeupStream.Conventional[balanceSpecies.ShortName][0] + balanceSpecies[0]);

            // The setpoint product is left out here because its amount depends on the target pH
            // and is dosed separately below.
            var olo = MixProducts(makeupStream,
                                  Products.Where(p => p.Name != Parameters.Setpoint.ProductName),
                                  this.ProductStreams);

            if (!string.IsNullOrEmpty(Parameters.Setpoint.ProductName))
            {
                if (Parameters.Setpoint.Value > 0)
                {
                    // The dosage is computed against makeupStream, which is the balanced stream
                    // before the other products were mixed, not against olo; the helper may append
                    // to messages.
                    var dosage = pHHelper.GetpHDosage(Products, Parameters.Setpoint.Value, Parameters.Setpoint.ProductName, makeupStream, messages);
                    this.phProductUsage = dosage.pHProduct.MassRate;
                    // Usage is recorded even when it is zero, but the product is mixed only when
                    // its mass rate is positive.
                    if (dosage.pHProduct.MassRate > Velrirel.Numerics.SI.MassRate.Zero)
                    {
                        olo = MixProducts(olo, new List<Product>() { dosage.pHProduct }, this.ProductStreams);
                    }
                }
            }

            // The outlet temperature comes from the parameters and overrides whatever temperature
            // mixing produced.
            olo.Temperature = Parameters.TemperatureOut;

            if (!olo.IsSpeciated)
            {
                // Speciation runs only if mixing left the stream unspeciated, and it uses the
                // default argument rather than a specific temperature.
                olo.SpeciateByH(default);
            }

            // The single output takes the first target id, or null when targetStreamIds is empty.
            olo.Id = targetStreamIds.FirstOrDefault();
            var outStreams = new List<Stream>(new[] { olo });

            // Both lists are replaced as a whole on each run, after ClearOutput at the start.
            this.OutputStreams = outStreams;
            this.Messages = messages;
        }
        #endregion

    }
}
