/*
 * Sizes a green sand filter run and splits one inlet stream into filtrate and wastewater. Bed
 * volume and face area come from diameter and depth, and bed capacity per area times the face area
 * gives the iron plus manganese mass the bed can hold. Dividing that by the loading rate gives the
 * run time, which sets the run volume, the cycle time and the water recovery. Suspended and
 * iron-manganese species go wholly to waste, and every other species splits by that recovery.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.GreenSandFilter
{
    public class GreenSandFilterModel : UnitModel
    {
        private readonly Density REGENERANT_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);

        protected GreenSandFilterInputParameters mParameters;

        public GreenSandFilterOutputParameters Output { get; set; }

        /// <summary>
        /// The original must be a GreenSandFilterModel; any other type makes the cast null, and
        /// reading mParameters then throws.
        /// </summary>
        public GreenSandFilterModel(UnitModel original) : base(original)
        {
            mParameters = ((original as GreenSandFilterModel)!).mParameters;
        }

        public GreenSandFilterModel(
            string unitOpId,
            GreenSandFilterInputParameters parameters,
            IEnumerable<BaseControlLoop>? controlLoops = default,
            params Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new GreenSandFilterModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new GreenSandFilterOutputParameters();
        }

        //Material Balance
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            Stream inStream = inStreams.FirstOrDefault()!.DeepClone();

            // Add chemical stream and form new inlet stream
            if (Products.Any())
            {
                inStream = MixProducts(inStream, Products, ProductStreams);
            }

            // speciate inlet stream
            inStream.SpeciateByH();

            List<Message> messages = new List<Message>();

            // calculate media (bed) volume
            Velrirel.Numerics.SI.Volume bedVolume = System.Math.PI * mParameters!.BedDepth * Length.Square(mParameters.Diameter) / 4;

            //Calculate surface area
            Velrirel.Numerics.SI.Area areaMedia = System.Math.PI * Length.Square(mParameters.Diameter) / 4;

            //Calculate total bed capacity
            Velrirel.Numerics.SI.Mass bedCapacity = mParameters.BedCapacity * areaMedia;

            //Calculates total regenerant volume
            Velrirel.Numerics.SI.Volume regenVol = bedVolume * mParameters.RegenerantAmount;

            //Calculates the rate of iron+manganese loading
            Velrirel.Numerics.SI.MassRate ironManganeseLoadingRate = inStream.Calculated.TotalFe * inStream.MassRate + inStream.Conventional.Mn * inStream.MassRate;

            //Determine filter runtime
            Velrirel.Numerics.SI.Time filterRunTime;
            // Dividing capacity by loading gives the run time, for example 2 kg over 0.1 kg/h
            // gives 20 h; with no iron or manganese, the zero divisor is avoided.
            if (ironManganeseLoadingRate > MassRate.Zero)
            {
                filterRunTime = bedCapacity / ironManganeseLoadingRate;
            }
            else
            {
                // 720 hours is used as the run time when there is no loading.
                filterRunTime = new Time(720, Time.Subunit.hour);
            }

            //determine flush and regeneration volume
            Velrirel.Numerics.SI.Volume flushAndRegVol = (mParameters.Rinse + mParameters.RegenerantAmount) * bedVolume;

            // calculate cycle runtime
            Velrirel.Numerics.SI.Time cycleRunTime = filterRunTime + mParameters.RinseTime + mParameters.KMnO4InjectionTime;

            //Calculate run volume
            Velrirel.Numerics.SI.Volume inVol = inStream.VolumeRate * filterRunTime;

            //Determine Filter Regeneration Level
            Output.RegenerationLevel = mParameters.RegenerationLevel;
            Output.RunTime = filterRunTime;
            Output.CycleTime = cycleRunTime;
            Output.RunVolume = inVol;
            Output.WasteFlow = flushAndRegVol;
            // For example, a run volume of 100 m³ less 10 m³ of rinse and regenerant gives 0.9,
            // which is stored under the percent subunit.
            Output.WaterRecovery = new Percentage((inVol - flushAndRegVol) / inVol, Percentage.Subunit.percent);
            // This is the inlet volume flow divided by bed volume; for example, 10 m³/h over 5 m³
            // gives 2 per hour.
            Output.Flux = (ReciprocalTime)(inStream.VolumeRate / bedVolume);          //Calculate flux

            //simple mass balance calculations
            double[] defaultSplitFraction = new double[] { Output.WaterRecovery[Percentage.Subunit.percent], 1.0 - Output.WaterRecovery[Percentage.Subunit.percent] };

            // Species-specific fractions override the default for the species listed in
            // GetSpeciesSplitFractions.
            Dictionary<string, double[]> splits = GetSpeciesSplitFractions(inStream, defaultSplitFraction, Output.WaterRecovery);

            IEnumerable<Stream> results = ComponentSplitter(inStream, defaultSplitFraction, splits);

            var resultStreamIds = targetStreamIds.ToList();

            Stream filtrate = results.FirstOrDefault()!;
            // There must be at least two target ids, or this indexing throws.
            filtrate.Id = resultStreamIds[0];
            // Each outlet is speciated again because splitting changes its composition.
            filtrate.SpeciateByH();

            Stream wastewater = results.LastOrDefault()!;
            wastewater.Id = resultStreamIds[1];
            wastewater.SpeciateByH();

            OutputStreams = [filtrate, wastewater];
            Messages = messages;
        }

        /// <summary>
        /// Maps each conventional and nonconventional species to its split: the listed suspended,
        /// iron and manganese species get { 0, 1 }, sending them all to the second stream, and the
        /// rest get the default. ToDictionary throws if a short name occurs in both groups.
        /// </summary>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage recovery)
        {
            Dictionary<string, double[]> splits = new Dictionary<string, double[]>();
            double[] removed = new double[] { 0.0, 1.0 };
            splits.Add("TSS", removed);
            splits.Add("SusBOD5", removed);
            splits.Add("SusCOD", removed);
            splits.Add("FOG", removed);
            splits.Add("Fe3", removed);
            splits.Add("Fe2", removed);
            splits.Add("Mn", removed);

            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies)
                    .ToDictionary((ISpecies s) => s.ShortName, (ISpecies s) => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
        }
    }
}
