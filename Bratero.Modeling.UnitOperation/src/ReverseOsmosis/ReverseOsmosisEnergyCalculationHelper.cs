/*
 * Estimates RO specific energy consumption for a current and a proposed operating case. For the
 * proposed case, it first derives a new feed pressure from the current feed pressure and the
 * change in osmotic pressure between the current and proposed streams, then applies the shared
 * energy formula using the proposed feed flow and the permeate flow (feed minus concentrate).
 * Osmotic pressure comes from summed molar concentrations of each stream's species.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public static class ReverseOsmosisEnergyCalculationHelper
    {
        /// <summary>
        /// Calculate Specific Energy Consumption and New Feed Pressure for Proposed Scenario
        /// </summary>
        public static (SpecificEnergyConsumption, Pressure) CalculateSpecificEnergyConsumptionForProposed(ReverseOsmosisEnergyParameters parameter, bool isConstantPermeate = true)
        {
            var feedPressureForPropposed = CalculateNewRecommendedFeedPressure(parameter, isConstantPermeate);
            // Permeate flow is taken as the difference between feed and concentrate flows rather
            // than from a permeate stream.
            var proposedPermFlow = parameter.ProposedFeed.VolumeRate - parameter.ProposedConcentrate.VolumeRate;
            var specificEnergyConsumption = CalculateSpecificEnergyConsumption(parameter.ProposedFeed.VolumeRate, proposedPermFlow, feedPressureForPropposed, parameter.PumpEfficiency, parameter.MotorEfficiency);

            return (specificEnergyConsumption, feedPressureForPropposed);
        }

        /// <summary>
        /// Calculate Specific Energy Consumption for Current Scenario
        /// </summary>
        public static SpecificEnergyConsumption CalculateSpecificEnergyConsumptionForCurrent(VolumeRate currentFeedFlow, VolumeRate curentPermeateFlow, Pressure currentFeedPressure, Percentage pumpEfficiency, Percentage motorEfficiency)
        {
            return CalculateSpecificEnergyConsumption(currentFeedFlow, curentPermeateFlow, currentFeedPressure, pumpEfficiency, motorEfficiency);
        }

        /// <summary>
        /// Hydraulic power is feed flow × pressure divided by the pump and motor efficiency ratios.
        /// Example: 0.01 m³/s at 1 MPa is 10 kW; with 0.8 and 0.95 efficiencies it becomes about
        /// 13.16 kW, and this wattage divided by the permeate flow in m³/s is stored with the
        /// watt-hour per cubic metre subunit.
        /// </summary>
        private static SpecificEnergyConsumption CalculateSpecificEnergyConsumption(VolumeRate feedFlow, VolumeRate permeateFlow, Pressure feedPressure, Percentage pumpEfficiency, Percentage motorEfficiency)
        {
            return new SpecificEnergyConsumption((feedFlow * feedPressure / pumpEfficiency[Percentage.Subunit.ratio] / motorEfficiency[Percentage.Subunit.ratio])[Power.Subunit.watt] / permeateFlow[VolumeRate.Subunit.cubic_meter_per_second], 
                SpecificEnergyConsumption.Subunit.watt_hour_per_cubic_meter);
        }

        /// <summary>
        /// With constant permeate, 75% of the feed pressure is treated as fixed, and the remaining
        /// 25% scales with the feed-flow ratio to the power 1.4. Example: 200 psi, a flow ratio of
        /// 1 and a 10 psi osmotic increase give 150 + 10 + 50 = 210 psi; a ratio of 1.2 gives about
        /// 224.6 psi.
        /// </summary>
        private static Pressure CalculateNewRecommendedFeedPressure(ReverseOsmosisEnergyParameters param, bool isConstantPermeate)
        {
            var feedPressureForPropposed = Pressure.Zero;
            var currentOsmoticPressure = CalculateOsmoticpressure(param.CurrentFeed, param.CurrentConcentrate);
            var deltaOsmotic = CalculateOsmoticpressure(param.ProposedFeed, param.ProposedConcentrate) - currentOsmoticPressure;

            if (isConstantPermeate)
            {
                var operatingPressure = param.FeedPressure * 0.75;
                feedPressureForPropposed = operatingPressure + deltaOsmotic + Math.Pow((param.ProposedFeed.VolumeRate / param.CurrentFeed.VolumeRate), 1.4) * (param.FeedPressure - operatingPressure);
            }
            else
            {
                // Without constant permeate, only the osmotic difference is added to the feed
                // pressure.
                feedPressureForPropposed = param.FeedPressure + deltaOsmotic;
            }
                
            return feedPressureForPropposed;
        }

        /// <summary>
        /// California ROSA Volume I: Technical Manual Page 117
        /// https://escholarship.org/content/qt7pf788vx/qt7pf788vx.pdf
        /// </summary>
        private static Pressure CalculateOsmoticpressure(Stream feedStream, Stream concentrateStream)
        {
            // Osmotic pressure from the mean molar concentration of feed and concentrate, times
            // 1.19 and absolute temperature, which gives psi.
            var osmoticPressure = 1.19 * feedStream.Temperature[Temperature.Subunit.kelvin] * (CalculateMolarConcentration(feedStream) + CalculateMolarConcentration(concentrateStream)) / 2;            
            // The mol/L value is used directly as psi. Example: feed 0.1 and concentrate 0.3 mol/L
            // at 298 K give 1.19 × 298 × 0.2 ≈ 70.9 psi.
            return new Pressure(osmoticPressure[MolarConcentration.Subunit.mole_per_liter], Pressure.Subunit.pound_per_square_inch);
        }

        /// <summary>
        /// Sums the molar concentrations of the conventional species, converted using the stream's
        /// calculated density.
        /// </summary>
        private static MolarConcentration CalculateMolarConcentration(Stream stream)
        {
            var totalMolarConcentration = MolarConcentration.Zero;
            foreach (ISpecies species in stream.Conventional.AllSpecies)
            {
                // Species with zero mass fraction are skipped, and so are the aggregate H and
                // TotalCO3 entries; their contribution is replaced by the calculated CO3, HCO3 and
                // free H+ terms added after the loop.
                if (species[SpeciesSubunit.MassFraction] > 0 && !species.ShortName.Equals("H") && !species.ShortName.Equals("TotalCO3"))
                    totalMolarConcentration += species.ToMolarConcentration(stream.Calculated.Density);
            }

            totalMolarConcentration += stream.Calculated.CO3.ToMolarConcentration(stream.Calculated.Density);
            totalMolarConcentration += stream.Calculated.HCO3.ToMolarConcentration(stream.Calculated.Density);
            totalMolarConcentration += stream.Calculated.FreeHPlus.ToMolarConcentration(stream.Calculated.Density);

            return totalMolarConcentration;
        }
    }
}
