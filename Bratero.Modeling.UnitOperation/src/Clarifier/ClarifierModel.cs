using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Utilities;
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Clarifier
{
    /// <summary>
    /// Model class for Clarifier Unit Operation, Extends UnitModel
    /// </summary>
    public class ClarifierModel : UnitModel
    {

        /// <summary>
        /// Properties that capture the Clarifier's model 
        /// parameters defined by the user
        /// </summary>
        public ClarifierParameters Parameters { get; set; }

        /// <summary>
        /// Normal constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parameters"></param>
        /// <param name="controlLoops"></param>
        /// <param name="products"></param>
        [SolverConstructor(IsSolverConstructor = true)]
        public ClarifierModel(string id, ClarifierParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(id, products)
        {
            Parameters = parameters;
            ControlLoops = controlLoops;
        }

        /// <summary>
        /// Cloning constructor
        /// Supports DeepClone() by passing in the original object
        /// </summary>
        /// <param name="model"></param>
        private ClarifierModel(ClarifierModel model) : base(model)
        {
        }

        /// <summary>
        /// Uses the cloning constructor to create a deep clone for this object.
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            // Parameters and control loops are shared with the original, not copied.
            return new ClarifierModel(this) { Parameters = this.Parameters, ControlLoops = this.ControlLoops };
        }

        /// <summary>
        /// Solve clarifier process with set inputs.  Solve precipitates solids found in the stream and removes
        /// removes a defined amount of water with it.  Out parameter is an array of clearly seperated streams
        /// then a stream containing the solids and a defined amount of water. 
        /// </summary>
        /// <param name="targetStreamIds"></param>
        /// <param name="inStreams"></param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            Stream inStream;
            var solidsRecovery = this.Parameters.SolidsRecovery;

            if (inStreams.Count() > 1)
            {
                // Several inlets are mixed into one before splitting.
                inStream = UnitModel.Mix(inStreams.ToList());
            }

            else
            {
                // A single inlet is not cloned; only the clones made below are changed.
                inStream = inStreams.FirstOrDefault();
            }

            // Both outlets start as full copies of the inlet, and only their flows and solids are
            // changed after that.
            Stream clarifierOverflow = inStream.DeepClone();
            Stream clarifierUnderflow = inStream.DeepClone();
            // Verify Clear Output
            ClearOutput(); // <= sets output fields to defaults

            //Validate solve inputs before anything else
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            // A fixed water loss to underflow has priority over the WaterRecovery fraction.
            // Example: 100 in with loss 5 gives an overflow of 95.
            if (this.Parameters.WaterLostToUnderflow > VolumeRate.Zero)
            {
                clarifierOverflow.VolumeRate = inStream.VolumeRate - Parameters.WaterLostToUnderflow;
                clarifierOverflow.MassRate = clarifierOverflow.VolumeRate * clarifierOverflow.Calculated.Density;
            }

            else
            {
                clarifierOverflow.VolumeRate = inStream.VolumeRate * Parameters.WaterRecovery;
                clarifierOverflow.MassRate = clarifierOverflow.VolumeRate * clarifierOverflow.Calculated.Density;
            }

            // Underflow is whatever water the overflow does not take, so volume is conserved; zero
            // underflow would make the solids division below divide by zero.
            clarifierUnderflow.VolumeRate = inStream.VolumeRate - clarifierOverflow.VolumeRate;
            clarifierUnderflow.MassRate = clarifierUnderflow.VolumeRate * clarifierUnderflow.Calculated.Density;

            // A recovery of zero or less means it is back-calculated from the overflow TSS.
            // Example: 10 kg/s of solids in and 1 kg/s in the overflow gives 0.9.
            if (solidsRecovery <= 0)
            {
                double influentSolids = inStream.Conventional.AllSolids().Sum(species => species[SpeciesSubunit.MassFraction]) +
                                        inStream.Nonconventional.AllSolids().Sum(species => species[SpeciesSubunit.MassFraction]);
                double influentSolidsRate = influentSolids * inStream.MassRate[MassRate.Subunit.kilogram_per_second];

                // Calculate TSS
                double tssInUndf = Parameters.TSSInOverFlow[SpeciesSubunit.MassFraction] * (clarifierOverflow.VolumeRate * clarifierOverflow.Calculated.Density)[MassRate.Subunit.kilogram_per_second];

                // Influent with no solids makes this 0/0, giving NaN.
                solidsRecovery = (influentSolidsRate - tssInUndf) / influentSolidsRate;

            }

            foreach (ISpecies species in inStream.Conventional.AllSolids())
            {
                // Recovered mass of this species becomes a mass fraction of the underflow; the
                // rest goes to the overflow, so each species is conserved.
                double massToEffluent = (species[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.kilogram_per_second] * solidsRecovery) / clarifierUnderflow.MassRate[MassRate.Subunit.kilogram_per_second];
                clarifierUnderflow.Conventional.SetValueByName(species.ShortName, massToEffluent);

                double solidsRemainingMass = (species[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.kilogram_per_second]) - (massToEffluent * clarifierUnderflow.MassRate[MassRate.Subunit.kilogram_per_second]);
                double massInOverflow = solidsRemainingMass / clarifierOverflow.MassRate[MassRate.Subunit.kilogram_per_second];
                clarifierOverflow.Conventional.SetValueByName(species.ShortName, massInOverflow);

            }

            // Calculate Nonconventional Solid Species
            foreach (ISpecies species in inStream.Nonconventional.AllSolids())
            {
                double massToEffluent = (species[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.kilogram_per_second] * solidsRecovery) / clarifierUnderflow.MassRate[MassRate.Subunit.kilogram_per_second];
                clarifierUnderflow.Nonconventional.SetValueByName(species.ShortName, massToEffluent);

                double solidsRemainingMass = (species[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.kilogram_per_second]) - (massToEffluent * clarifierUnderflow.MassRate[MassRate.Subunit.kilogram_per_second]);
                double massInOverflow = solidsRemainingMass / clarifierOverflow.MassRate[MassRate.Subunit.kilogram_per_second];

                clarifierOverflow.Nonconventional.SetValueByName(species.ShortName, massInOverflow);
            }

            //Ensure both streams are speciated for energy check
            clarifierUnderflow.SpeciateByH();
            clarifierOverflow.SpeciateByH();

            // The order is fixed: overflow first, then underflow.
            OutputStreams = new List<Stream>() { clarifierOverflow, clarifierUnderflow };

        }
    }
}
