/*
 * Simulates a deaerator. It mixes the inlet streams and any products, removes a fraction of the
 * heat as loss, and flashes the result at the vent pressure and quality. The flash vapor is held
 * to the specified vent rate, and any excess is split back into the liquid. Oxygen, carbonate,
 * hydrogen and CO2 are then shared out between the vent and the treated liquid using a fixed CO2
 * removal. The removal and energy figures are written to Output, which ClearOutput resets at the
 * start of every Solve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.Deaerator
{
    public class DeaeratorModel : UnitModel
    {
        /// <summary>
        /// Copy construction assigns this reference, so clones share one parameters object rather
        /// than holding their own settings.
        /// </summary>
        DeaeratorParameters mParameters { get; set; }
        public DeaeratorOutputParameters Output { get; set; }
        /// <summary>
        /// Used both as the reported CO2 removal and as the fraction of each stream's CO2 counted
        /// as converted in the carbonate and hydrogen balances.
        /// </summary>
        protected Percentage CO2_REMOVAL = new Percentage(99.99, Percentage.Subunit.percent);

        public DeaeratorModel(UnitModel original) : base(original)
        {
            // Only the parameters are copied here; Output is rebuilt by ClearOutput on the next
            // Solve.
            mParameters = (original as DeaeratorModel).mParameters;
        }

        public DeaeratorModel(string id, DeaeratorParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(id, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new DeaeratorModel(this);
        }
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new DeaeratorOutputParameters();
        }
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            // Only the first two ids are assigned to outputs below; OutputStreams ends up with
            // vapor and liquid.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, 3);  // MUST have 3 target stream Ids (v, l, and vent)
            List<Message> messages = new List<Message>();

            List<Stream> inStreamsList = inStreams.ToList();    // We need inStreams as a list, used for condensate and makeup streams
            Stream energyAdjustedStream;
            // A single inlet is used directly rather than mixed, so SpeciateByH and later id
            // changes act on that caller-supplied stream object.
            if (inStreamsList.Count > 1)
            {
                energyAdjustedStream = Mix(inStreamsList);
            }
            else
            {
                energyAdjustedStream = inStreamsList[0];
            }
            if (Products.Any())
            {
                energyAdjustedStream = MixProducts(energyAdjustedStream, Products, ProductStreams);
            }
            // Speciation must follow mixing so the mixed composition is resolved before the energy
            // adjustment and flash use it.
            energyAdjustedStream.SpeciateByH();

            // The loss rate is negated so AdjustEnergy removes heat; EnergyLoss below is the
            // heat-rate difference between these two streams.
            Stream inbalanceAdjustedStream = AdjustEnergy(energyAdjustedStream, -mParameters.EnergyLossRate[0], messages);
            var result = Flash(inbalanceAdjustedStream, mParameters.VentPressure, mParameters.VentQuality[0]);

            if (result.HasExcessInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.DeaeratorExcessInputEnergy));
            }
            else if (result.HasInsufficientInputEnergy)
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.DeaeratorInsufficientInputEnergy));
            }

            Stream vapor = result.Vapor;        // streams through the flash calculation
            Stream liquid = result.Liquid;
            var targetStreamIdsList = targetStreamIds.ToList(); // overloaded so Count only works for Enumerable streams so turn it into a list
            vapor.Id = targetStreamIdsList[0];     // the first two streams are designated
            liquid.Id = targetStreamIdsList[1];

            // whatever the flash returned is checked against the special case, which is that the vent rate must be constant no matter what.
            // I.E. if the flash has too much vapor, excess is added to the liquid. 
            double ventRate = vapor.MassRate / energyAdjustedStream.MassRate;     // PercentOutputVaporOfTotalFlow
            double ventRateSpecified = mParameters.VentRate[0];              // based on specified percentage means Specified Rate/Input Rate  same as Specified/Specified so it is equal ratios : )
            // Example: a 100 kg/h feed with a 1% vent rate allows 1 kg/h; a 3 kg/h flash vapor
            // gives ventRate 0.03, so this branch keeps 1/3 of the vapor and mixes the other 2/3
            // into the liquid.
            if (ventRate > ventRateSpecified)
            {
                MassRate SpecifiedInputRate = energyAdjustedStream.MassRate * ventRateSpecified;   // should be the specified-specified result
                double percentOutputVaporNeeded = SpecifiedInputRate / vapor.MassRate; // flash results so now we have vapor-vapor ratio or percentage of vapor output
                var stagingArea = Split(vapor, new double[] { percentOutputVaporNeeded, (1.0 - percentOutputVaporNeeded) });  // Split fills the array with the split outputs, but we need to select which one is the new Vapor the other is new liquid
                vapor = stagingArea.ElementAt(0);
                vapor.Id = targetStreamIdsList[0];
                // Mixing at the liquid's pressure keeps the returned vapor from changing the
                // liquid's pressure basis; the mix yields a new stream, so the id is set again.
                liquid = Mix(liquid.Pressure, new Stream[] { liquid, stagingArea.ElementAt(1) });
                liquid.Id = targetStreamIdsList[1];
            }

            // Oxygen removal is reported only when both the liquid and the adjusted feed carry
            // dissolved oxygen; otherwise OxygenRemoved stays unassigned after ClearOutput.
            if (liquid.Calculated.DO != DissolvedOxygen.Zero && inbalanceAdjustedStream.Calculated.DO != DissolvedOxygen.Zero)
            {
                // Based on kg/hr removed where DO = Calculated.DO * MassRate
                inStreamsList[0].Calculated.DO = CalculatedSpeciesHelper.CalculateOxygenSaturation(inStreamsList[0]);
                inStreamsList[1].Calculated.DO = CalculatedSpeciesHelper.CalculateOxygenSaturation(inStreamsList[1]);
                inStreamsList[2].Calculated.DO = CalculatedSpeciesHelper.CalculateOxygenSaturation(inStreamsList[2]);
                liquid.Calculated.DO = CalculatedSpeciesHelper.CalculateOxygenSaturation(liquid);
                MassRate inDoRate = inStreamsList[0].Calculated.DO * inStreamsList[0].MassRate +
                                    inStreamsList[1].Calculated.DO * inStreamsList[1].MassRate +
                                    inStreamsList[2].Calculated.DO * inStreamsList[2].MassRate;
                // Example: 10 kg/h of oxygen entering and 0.5 kg/h leaving in the liquid gives 9.5
                // kg/h removed, or 95%.
                var OxygenRemovedRate = inDoRate - liquid.Calculated.DO * liquid.MassRate;
                Output.OxygenRemoved = new Percentage(OxygenRemovedRate / inDoRate);
            }
            // Besides returning the percentage, this call rewrites carbonate, hydrogen and CO2 on
            // vapor and liquid, so it must run after the vent split has fixed both streams.
            Output.AlkalinityRemoved = CalculateAlkalinityRemoval(inStreamsList, inbalanceAdjustedStream, vapor, liquid);
            Output.CarbonDioxideRemoved = CO2_REMOVAL;

            Output.EnergyLoss = energyAdjustedStream.HeatRate() - inbalanceAdjustedStream.HeatRate();
            // Energy Balance: Neither conserved or delta H, just max balance error?
            Output.EnergyBalance = Power.Abs(energyAdjustedStream.HeatRate() - (Output.EnergyLoss + vapor.HeatRate() + liquid.HeatRate()));
            Messages = messages;
            OutputStreams = new List<Stream> { vapor, liquid };
        }

        /// <summary>
        /// Apportions total carbonate, hydrogen and CO2 between vent and treated streams and
        /// returns the share of carbonate sent to the vent. Both output streams are modified in
        /// place.
        /// </summary>
        private Percentage CalculateAlkalinityRemoval(List<Stream> inStreams, Stream energyAdjustedStream, Stream vent, Stream treated)
        {
            // Inlets are found by matching the configured ids, so these three ids must name
            // streams present in inStreams.
            Stream makeupStream = inStreams.FirstOrDefault(st => st.Id == mParameters.MakeupStreamId).DeepClone();
            Stream condensateStream = inStreams.FirstOrDefault(st => st.Id == mParameters.CondensateStreamId).DeepClone();
            Stream lpSteamStream = inStreams.FirstOrDefault(st => st.Id == mParameters.LPSteamStreamId).DeepClone();

            // The feed, condensate and makeup streams are reinitialised at 101.325 kPa and 99 °C
            // and re-speciated before their CO2 is read; the LP steam keeps its own state.
            Pressure stdPressure = new Pressure(101.325, Pressure.Subunit.kilopascal);
            Temperature standardTemp = new Temperature(99, Temperature.Subunit.Celsius);
            Steam97 standardEnvironment = new Steam97(stdPressure, standardTemp);

            var tempEnergy = energyAdjustedStream.DeepClone();
            tempEnergy.InitializeStream(standardEnvironment);
            tempEnergy.SpeciateByH();
            var tempCondensate = condensateStream.DeepClone();
            tempCondensate.InitializeStream(standardEnvironment);
            tempCondensate.SpeciateByH();
            makeupStream.InitializeStream(standardEnvironment);
            // OutMU is the same object as makeupStream, so its CO2 reflects the speciation on the
            // next line.
            Stream OutMU = makeupStream;
            makeupStream.SpeciateByH();

            // Scales a CO2 mass rate to its carbonate-equivalent mass.
            double CO3toCO2MolecularWeightRatio = TotalCarbonate.FORMULA_WEIGHT / CarbonDioxide.FORMULA_WEIGHT;

            MassRate inCO2Mrate = tempEnergy.Calculated.CO2 * tempEnergy.MassRate;
            MassRate condensateCO2Mrate = tempCondensate.Calculated.CO2 * condensateStream.MassRate;
            MassRate tempMakeupCO2Mrate = OutMU.Calculated.CO2 * makeupStream.MassRate;
            MassRate lpSteamCO2Mrate = lpSteamStream.Calculated.CO2 * lpSteamStream.MassRate;

            MassRate inMakeupTCO3 = GetTempTICMassrate(makeupStream, CO3toCO2MolecularWeightRatio, tempMakeupCO2Mrate);
            // CO2 converted from each source is the removal fraction times its CO2 mass rate,
            // expressed as carbonate mass.
            MassRate CO2CalcMassrate_mu = CO2_REMOVAL[Percentage.Subunit.ratio] * tempMakeupCO2Mrate * CO3toCO2MolecularWeightRatio;

            MassRate inCondensateTCO3 = GetTempTICMassrate(condensateStream, CO3toCO2MolecularWeightRatio, condensateCO2Mrate);
            MassRate CO2CalcMassrate_condensate = CO2_REMOVAL[Percentage.Subunit.ratio] * condensateCO2Mrate * CO3toCO2MolecularWeightRatio;

            MassRate CO2CalcMassrate_lpSteam = CO2_REMOVAL[Percentage.Subunit.ratio] * lpSteamCO2Mrate * CO3toCO2MolecularWeightRatio;
            MassRate CO2CalcMassrate = CO2_REMOVAL[Percentage.Subunit.ratio] * inCO2Mrate * CO3toCO2MolecularWeightRatio;
            MassRate TICmassratecalc;
            MassRate treatedTCO3MassRate;
            MassRate CO2CalcMassrate_feed;
            MassRate CO2calcRemoved;
            // With an all-vapor vent, carbonate leaves the vent as converted CO2 from makeup,
            // condensate and LP steam, and the treated liquid keeps the rest.
            if (vent.VaporFraction == 1.0)
            {
                TICmassratecalc = CO2CalcMassrate_mu + CO2CalcMassrate_condensate + CO2CalcMassrate_lpSteam;
                treatedTCO3MassRate = energyAdjustedStream.Conventional.TotalCO3 * energyAdjustedStream.MassRate - TICmassratecalc;
                treated.Conventional.TotalCO3 = new TotalCarbonate(treatedTCO3MassRate / treated.MassRate);
            }
            else
            {
                // Otherwise the vent carries liquid, so the treated concentration x is found by
                // fixed-point iteration on x = (makeup + condensate + LP steam carbonate − vent
                // liquid mass × x) / treated mass.
                double numeratorAndSuccessiveOutputs = 0.0;  // iterate until reach minimum
                double delta = 0.001;
                double priorNumeratorAndSuccessiveOutputs;

                do
                {
                    priorNumeratorAndSuccessiveOutputs = numeratorAndSuccessiveOutputs;  // compare success
                    numeratorAndSuccessiveOutputs = (inMakeupTCO3 + inCondensateTCO3 + lpSteamStream.Conventional.TotalCO3 * lpSteamStream.MassRate - vent.MassRate * (1 - vent.VaporFraction) * priorNumeratorAndSuccessiveOutputs) / treated.MassRate;

                    // Once the estimate falls below the tolerance, the tolerance shrinks to 0.1%
                    // of the estimate so small concentrations still converge relatively.
                    if (delta > numeratorAndSuccessiveOutputs && numeratorAndSuccessiveOutputs > 0.0)
                    {
                        delta = numeratorAndSuccessiveOutputs * 0.001;
                    }
                } while (Math.Abs(numeratorAndSuccessiveOutputs - priorNumeratorAndSuccessiveOutputs) > delta);

                treated.Conventional.TotalCO3 = new TotalCarbonate(numeratorAndSuccessiveOutputs);
                priorNumeratorAndSuccessiveOutputs = numeratorAndSuccessiveOutputs;

                treatedTCO3MassRate = priorNumeratorAndSuccessiveOutputs * treated.MassRate;
                // The vented carbonate is whatever the adjusted feed carried beyond the treated
                // liquid's share.
                TICmassratecalc = energyAdjustedStream.Conventional.TotalCO3 * energyAdjustedStream.MassRate - treatedTCO3MassRate;
            }

            // Hydrogen removed is taken as twice the removal fraction times the converted CO2,
            // scaled by the hydrogen-to-CO2 formula weight ratio.
            var calcH = energyAdjustedStream.Conventional.H * energyAdjustedStream.MassRate - 2 * CO2_REMOVAL[Percentage.Subunit.ratio] * CO2CalcMassrate * (Hydrogen.FORMULA_WEIGHT / CarbonDioxide.FORMULA_WEIGHT); // converts C02 output to H output Hydrogen
            treated.Conventional.H = new Hydrogen(calcH / treated.MassRate);
            CO2CalcMassrate_feed = inCO2Mrate * (1.0 - CO2_REMOVAL[Percentage.Subunit.ratio]);
            treated.Calculated.CO2 = new CarbonDioxide(CO2CalcMassrate_feed / treated.MassRate);
            // The vent receives the feed hydrogen not kept in the treated stream, so hydrogen mass
            // is split between the two outputs.
            var calcH2 = energyAdjustedStream.Conventional.H * energyAdjustedStream.MassRate - calcH;
            vent.Conventional.H = new Hydrogen(calcH2 / vent.MassRate);
            vent.Conventional.TotalCO3 = new TotalCarbonate(TICmassratecalc / vent.MassRate);
            // The vent CO2 is the removed fraction of the feed CO2, the complement of the 0.01%
            // left in the treated stream.
            CO2calcRemoved = inCO2Mrate - CO2CalcMassrate_feed;
            vent.Calculated.CO2 = new CarbonDioxide(CO2calcRemoved / vent.MassRate);
            // The treated stream is re-speciated after its carbonate, hydrogen and CO2 were
            // overwritten.
            treated.SpeciateByH();

            // Example: 2 kg/h of carbonate vented and 8 kg/h left in the treated stream gives 20%
            // alkalinity removed.
            return new Percentage(TICmassratecalc / (TICmassratecalc + treatedTCO3MassRate));
        }

        /// <summary>
        /// Returns a stream's carbonate mass rate minus its converted CO2 carbonate equivalent,
        /// clamped at zero; for example, 5 kg/h minus 6 kg/h returns zero.
        /// </summary>
        private MassRate GetTempTICMassrate(Stream StreamIn, double CO3toCO2MolecularWeightRatio, MassRate CO2MassrateIn)
        {
            MassRate tempTicMassRate = StreamIn.Conventional.TotalCO3 * StreamIn.MassRate - CO2_REMOVAL[Percentage.Subunit.ratio] * CO2MassrateIn * CO3toCO2MolecularWeightRatio;
            if (tempTicMassRate < MassRate.Zero)
            {
                tempTicMassRate = MassRate.Zero;
            }
            return tempTicMassRate;
        }
    }
}
