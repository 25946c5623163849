/*
 * Models a layered media filter that splits one inlet into a treated-water stream and a backwash
 * stream. Solve resets Output and mixes any products into the first inlet's DeepClone. Depending
 * on CalculationMode, it then either computes the filter diameter, which is written back into
 * mParameters, or the filtration rate. A feed with zero TSS is split at a fixed 99.9% recovery.
 * Otherwise CalculateMediaFilter derives bed and void volumes, backwash capacity, run length and
 * daily backwash mass, which MediaFilterSplitter turns into recovery, TSS removal and per-species
 * splits.
 */
namespace Bratero.Modeling.UnitOperation.MediaFilter
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Bratero.Modeling.Data.Entity;
	using Bratero.Modeling.Species;
	using Bratero.Modeling.Streams;
	using Bratero.Modeling.UnitOperation.ControlLoop;
	using Bratero.Modeling.UnitOperation.Helpers;
	using Bratero.Modeling.UnitOperation.Resources;
	using Velrirel.Numerics.SI;

	public class MediaFilterModel : UnitModel
	{
		/// <summary>
		/// Only 1 − 0.99 = 0.01 of the void volume is counted as solids-holding capacity in
		/// CalculateMediaFilter.
		/// </summary>
		private const double TSS_PARTICLE_POROSITY = 0.99;
		private const int SG_OF_TSS_PARTICLE = 2;

		private MediaFilterInputParameters mParameters;

		/// <summary>
		/// Converts mass rates into daily masses and back in MediaFilterSplitter.
		/// </summary>
		private Time oneDay = new Time(1, Time.Subunit.day);

		/// <summary>
		/// Turns the solids-holding volume into a mass when computing backwash capacity.
		/// </summary>
		private readonly Density REF_WATER_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);
		/// <summary>
		/// Together with the lower limit, bounds the band where GetTreatedWaterTSS applies its
		/// exponential rule. Both comparisons are strict.
		/// </summary>
		private readonly TotalSuspendedSolids INLET_TSS_UPPER_LIMIT = new TotalSuspendedSolids(60, SpeciesSubunit.MilligramPerLiter);
		private readonly TotalSuspendedSolids INLET_TSS_LOWER_LIMIT = new TotalSuspendedSolids(1.2, SpeciesSubunit.MilligramPerLiter);

		public MediaFilterModel(UnitModel original) : base(original)
		{
			// The original must be a MediaFilterModel. For any other type, `as` yields null and
			// reading its field throws.
			this.mParameters = (original as MediaFilterModel).mParameters;
		}

		public MediaFilterModel(string unitOpId, MediaFilterInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
		{
			this.ControlLoops = controlLoops;
			mParameters = parameters;
		}

		public MediaFilterOutputParameters Output { get; set; }

		protected internal override UnitModel DeepClone()
		{
			return new MediaFilterModel(this);
		}

		protected internal override void ClearOutput()
		{
			base.ClearOutput();
			// Solve calls this first, so results from an earlier solve never carry over.
			this.Output = new MediaFilterOutputParameters();
		}

		protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			this.ClearOutput();
			ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);
			// Only the first inlet stream is used; any others are ignored.
			var feedStream = inStreams.FirstOrDefault().DeepClone();

			if (Products.Any())
			{
				feedStream = MixProducts(feedStream, this.Products, this.ProductStreams);
			}

			feedStream.SpeciateByH();

			var messages = new List<Message>();

			// In FiltrationRate mode the diameter is stored in mParameters, so it persists into
			// later solves. In that mode Output.FiltrationRate keeps the value ClearOutput gave
			// it.
			switch (this.mParameters.CalculationMode)
			{
				case CalculationMode.FiltrationRate:
					this.mParameters.FilterDiameter = this.CalculateFilterDiameter(feedStream);
					break;
				case CalculationMode.Dimensions:
					Output.FiltrationRate = this.CalculateFiltrationRate(feedStream);
					break;
				case CalculationMode.EffluentTSS:
					Output.FiltrationRate = this.CalculateFiltrationRate(feedStream);
					break;
				default:
					break;
			}
			List<string> outputStreamIds = targetStreamIds.ToList();
			// A zero-TSS feed must avoid CalculateMediaFilter, which divides by the TSS mass rate.
			// In the zero-TSS path, Output's removal, recovery and backwash fields stay unset.
			var outstream =
				feedStream.Nonconventional.TSS == TotalSuspendedSolids.Zero ?
				CalculateMediaFilterWithNoSeperation(feedStream, messages) :
				CalculateMediaFilter(feedStream, messages);
			Stream treatedWater = outstream.FirstOrDefault();
			// The first split stream is treated water and the last is backwash. targetStreamIds
			// therefore needs at least two entries.
			treatedWater.Id = outputStreamIds[0];
			treatedWater.SpeciateByH();

			Stream backwashStream = outstream.LastOrDefault();
			backwashStream.Id = outputStreamIds[1];
			backwashStream.SpeciateByH();
			
			this.OutputStreams = new[] { treatedWater, backwashStream };

			this.Messages = messages;
		}

		private static List<Stream> CalculateMediaFilterWithNoSeperation(Stream feedStream, List<Message> messages)
		{
			var recovery = new Percentage(99.9, Percentage.Subunit.percent);

			// The 0.999 fraction goes to treated water and 0.001 to the second stream.
			var outstreams = UnitModel.Split(feedStream, new double[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }).ToList();

			messages.Add(new Message(MessageType.Warn, ErrorStrings.SoftenerNoSeperation));

			return outstreams;
		}

		protected internal override double? GetControlParameterValue(string parameterName)
		{
			// Values are returned in mass fraction, meters, m/s and seconds.
			// SetControlParameterValue reads the same units, so a get followed by a set
			// round-trips. Unknown names throw.
			switch (parameterName)
			{
				case nameof(this.mParameters.EffluentTSS): return this.mParameters.EffluentTSS[SpeciesSubunit.MassFraction];
				case nameof(this.mParameters.FilterDiameter): return this.mParameters.FilterDiameter[Length.Subunit.meter];
				case nameof(this.mParameters.FiltrationRate): return this.mParameters.FiltrationRate[Velocity.Subunit.meter_per_second];
				case nameof(this.mParameters.TopLayeMedia): return this.mParameters.TopLayeMedia[Length.Subunit.meter];
				case nameof(this.mParameters.MiddleLayerMedia): return this.mParameters.MiddleLayerMedia[Length.Subunit.meter];
				case nameof(this.mParameters.BottomLayerMedia): return this.mParameters.BottomLayerMedia[Length.Subunit.meter];
				case nameof(this.mParameters.BackwashTime): return this.mParameters.BackwashTime[Time.Subunit.second];
				case nameof(this.mParameters.RinseTime): return this.mParameters.RinseTime[Time.Subunit.second];
				default: throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
			}
		}

		protected internal override void SetControlParameterValue(string parameterName, double value)
		{
			// The exclusion check runs before the name switch, so an excluded name throws even
			// though it is a known parameter.
			if (this.IsControlParameterExcluded(parameterName))
			{
				throw new NotSupportedException(string.Format(ErrorStrings.MediaFilterExcludedControlParameter, parameterName, mParameters.CalculationMode.ToString()));
			}

			switch (parameterName)
			{
				case nameof(this.mParameters.EffluentTSS): this.mParameters.EffluentTSS = new TotalSuspendedSolids(value, SpeciesSubunit.MassFraction); break;
				case nameof(this.mParameters.FilterDiameter): this.mParameters.FilterDiameter = new Length(value, Length.Subunit.meter); break;
				case nameof(this.mParameters.FiltrationRate): this.mParameters.FiltrationRate = new Velocity(value, Velocity.Subunit.meter_per_second); break;
				case nameof(this.mParameters.TopLayeMedia): this.mParameters.TopLayeMedia = new Length(value, Length.Subunit.meter); break;
				case nameof(this.mParameters.MiddleLayerMedia): this.mParameters.MiddleLayerMedia = new Length(value, Length.Subunit.meter); break;
				case nameof(this.mParameters.BottomLayerMedia): this.mParameters.BottomLayerMedia = new Length(value, Length.Subunit.meter); break;
				case nameof(this.mParameters.BackwashTime): this.mParameters.BackwashTime = new Time(value, Time.Subunit.second); break;
				case nameof(this.mParameters.RinseTime): this.mParameters.RinseTime = new Time(value, Time.Subunit.second); break;
				default: throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
			}
		}

		private List<Stream> CalculateMediaFilter(Stream inletStream, List<Message> messages)
		{
			// Calculate Media Volume
			Volume toplayerMediaVolume = CalculateMediaVolume(this.mParameters.TopLayeMedia);
			// With one unit, D = 2 m and a 0.5 m layer, each volume is π · 1 · 0.5 · 4 / 4 ≈ 1.571
			// m³.
			Volume middleLayerMediaVolume = CalculateMediaVolume(this.mParameters.MiddleLayerMedia);
			Volume bottomLayerMEdiaVolume = CalculateMediaVolume(this.mParameters.BottomLayerMedia);
			Volume totalBedVolume = toplayerMediaVolume + middleLayerMediaVolume + bottomLayerMEdiaVolume;

			Volume voidVolume = this.GetVoidVolume(toplayerMediaVolume, middleLayerMediaVolume, bottomLayerMEdiaVolume, totalBedVolume);

			// TSS is treated as a mass fraction of the inlet mass rate.
			MassRate tss = inletStream.MassRate * inletStream.Nonconventional.TSS;
			Volume backwashedLayer = (1 - TSS_PARTICLE_POROSITY) * (voidVolume);

			// For example, a 0.01 m³ layer holds 2 · 0.01 · 1000 = 20 kg. At 0.001 kg/s of TSS,
			// that fills in 20,000 s, about 5.6 h.
			Time backWashCapacity = (2 * backwashedLayer * REF_WATER_DENSITY) / tss;

			TotalSuspendedSolids treatedWaterTSS = this.GetTreatedWaterTSS(inletStream);

			Time estimatedRunLength;
			int numberOfBackWashesPerDay;
			if (mParameters.CalculationMode == CalculationMode.Dimensions)
			{
				numberOfBackWashesPerDay = (int)mParameters.BackwashFrequency[ReciprocalTime.Subunit.reciprocal_day];
				// The frequency is truncated to a whole count. For example, 2 per day with a 600 s
				// backwash and a 300 s rinse gives 12 h − 0.25 h = 11.75 h.
				estimatedRunLength = new Time(24 / mParameters.BackwashFrequency[ReciprocalTime.Subunit.reciprocal_day], Time.Subunit.hour) - (mParameters.BackwashTime + mParameters.RinseTime);
			}
			else
			{
				estimatedRunLength = backWashCapacity + mParameters.BackwashTime + mParameters.RinseTime;
				// Note the argument order: backWashCapacity fills the helper's estimatedRunLength
				// parameter, and the run length fills its runLength parameter.
				numberOfBackWashesPerDay = GetNumberOfBackwashesPerDay(backWashCapacity, estimatedRunLength);
			}
			this.Output.BackwashFrequency = numberOfBackWashesPerDay;

			Mass totalBackWashMass = GetTotalBackWashMass(numberOfBackWashesPerDay, inletStream);
			
			if (mParameters.CalculationMode == CalculationMode.Dimensions)
			{
				if (estimatedRunLength < backWashCapacity)
				{
					// This applies only in Dimensions mode, when the run is shorter than the
					// capacity; the daily backwash mass is then divided by the configured
					// frequency.
					totalBackWashMass /= mParameters.BackwashFrequency[ReciprocalTime.Subunit.reciprocal_day];
				}
			}
			// backWashCapacity arrives in the splitter's estimatedRunLength parameter, and the run
			// length arrives in its runLength parameter.
			return this.MediaFilterSplitter(inletStream, totalBackWashMass, treatedWaterTSS, backWashCapacity, estimatedRunLength, messages);
		}

		private Velrirel.Numerics.SI.Length CalculateFilterDiameter(Stream inletStream)
		{
			// Solves Q = n · π · D² / 4 · v for D. For example, Q = 0.1 m³/s, n = 2 and v = 0.005
			// m/s give D = √(0.4 / 0.0314) ≈ 3.57 m.
			return (4 * inletStream.VolumeRate / (this.mParameters.NumberOfFilterUnits * Math.PI * this.mParameters.FiltrationRate)).Sqrt();
		}

		private Velrirel.Numerics.SI.Velocity CalculateFiltrationRate(Stream inletStream)
		{
			// This is the inverse of CalculateFilterDiameter: v = 4Q / (n · π · D²).
			return (Velocity)(4 * inletStream.VolumeRate / (this.mParameters.NumberOfFilterUnits * Math.PI * Length.Square(this.mParameters.FilterDiameter)));
		}

		private Volume CalculateMediaVolume(Length mediaLength)
		{
			return Math.PI * this.mParameters.NumberOfFilterUnits * mediaLength * Length.Square(this.mParameters.FilterDiameter) / 4;
		}

		private (Length particleSize, double particleDensity) GetMediaDetails(MediaType mediaType)
		{
			// Media types missing from Media.FilterMedia cause an ArgumentException, which aborts
			// the solve.
			if (Media.FilterMedia.ContainsKey(mediaType))
			{
				return Media.FilterMedia[mediaType];
			}
			else
			{
				throw new ArgumentException(ErrorStrings.Error_MediaNotInDatabase);
			}
		}

		private Volume GetVoidVolume(Volume toplayerMediaVolume, Volume middleLayerMediaVolume, Volume bottomLayerMEdiaVolume, Volume totalBedVolume)
		{
			var top = GetMediaDetails(this.mParameters.TopLayerMediaType);
			var middle = GetMediaDetails(this.mParameters.MiddleLayerMediaType);
			var bottom = GetMediaDetails(this.mParameters.BottomLayerMediaType);

			// Takes the bed-volume-weighted average of each layer's particleDensity entry, then
			// scales the whole bed volume by it. For example, equal layers with values 0.4, 0.5
			// and 0.6 give 0.5 of the bed.
			var particleDensity = toplayerMediaVolume / totalBedVolume * top.particleDensity + middleLayerMediaVolume / totalBedVolume * middle.particleDensity + bottomLayerMEdiaVolume / totalBedVolume * bottom.particleDensity;
			var apparentVolume = totalBedVolume * particleDensity;

			return apparentVolume;
		}

		private int GetNumberOfBackwashesPerDay(Time estimatedRunLength, Time runLength)
		{
			// For example, a 5.6 h capacity with a 5.85 h run gives (int)(24 / 5.85) = 4. Any
			// first argument of 23 h or more gives 1.
			if (estimatedRunLength < new Time(23, Time.Subunit.hour))
			{
				return (int)(24 / runLength[Time.Subunit.hour]);
			}

			return 1;
		}

		//If inlet TSS is < 60 mg/L but > 1.2 mg/L, TSS of treated water = 1.0973 e 0.0491 * (Inlet TSS (mg∕L))

		//If inlet TSS is < 1.2 mg/L but, Filtered water TSS = inlet tss(mg/l)

		//If the inlet TSS is > 60 mg/L, TSS of treated water = (Inlet TSS (mg∕L)) – 39.072
		private TotalSuspendedSolids GetTreatedWaterTSS(Stream inletStream)
		{
			// Exactly 60 mg/L falls through to the subtraction rule, and exactly 1.2 mg/L returns
			// the inlet value. For example, 30 mg/L gives 1.0973 · e^1.473 ≈ 4.79 mg/L, and 100
			// mg/L gives 60.928 mg/L.
			if (inletStream.Nonconventional.TSS < this.INLET_TSS_UPPER_LIMIT && inletStream.Nonconventional.TSS > this.INLET_TSS_LOWER_LIMIT)
			{
				return new TotalSuspendedSolids(1.0973 * Math.Exp(0.0491 * inletStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter]), SpeciesSubunit.MilligramPerLiter);
			}
			else if (!(inletStream.Nonconventional.TSS > this.INLET_TSS_LOWER_LIMIT))
			{
				return inletStream.Nonconventional.TSS;
			}

			return new TotalSuspendedSolids(inletStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter] - 39.072, SpeciesSubunit.MilligramPerLiter);
		}

		private Mass GetTotalBackWashMass(int numberOfBackwashes, Stream inletStream)
		{
			// getTotal Backwash Time
			Time totalBackwashTime = mParameters.BackwashTime * numberOfBackwashes;

			// getTotal Rinse Time
			Time totalRinseTime = mParameters.RinseTime * numberOfBackwashes;

			var backwashFlowRate = inletStream.MassRate * 2;
			var rinseFlowRate = inletStream.MassRate;

			// Backwash runs at twice the inlet mass rate and rinse at the inlet rate. For example,
			// 4 washes of 600 s plus 300 s at 10 kg/s give 20 · 2400 + 10 · 1200 = 60,000 kg.
			return (backwashFlowRate * totalBackwashTime) + (rinseFlowRate * totalRinseTime);
		}

		private List<Stream> MediaFilterSplitter(Stream inletStream, Mass totalBackwashMass, TotalSuspendedSolids treatedWaterTSS, Time estimatedRunLength, Time runLength, List<Message> messages)
		{
			MassRate tss = inletStream.MassRate * inletStream.Nonconventional.TSS;

			Mass totalFilterMass = inletStream.MassRate * this.oneDay;
			
			Mass treatedWaterMass = totalFilterMass - totalBackwashMass;

			// For example, 10 kg/s over a day is 864,000 kg. Subtracting 60,000 kg of backwash
			// gives a recovery of about 93.06%.
			this.Output.FilterRecovery = new Percentage(treatedWaterMass / totalFilterMass, Percentage.Subunit.ratio);

			if (this.mParameters.CalculationMode == CalculationMode.EffluentTSS)
			{
				// If specified more TSS is specified(low removal of TSS) update the messages to higher specified TSS.
				// so that the % Difference between specified TSS and Algorthimic TSS must not be more than 10%.
				if (mParameters.EffluentTSS * 1.1 < treatedWaterTSS)
				{
					messages.Add(new Message(MessageType.Info, ErrorStrings.MediaFilter_LowerSpecifiedTSS));
				}
				// If specified less TSS is specified(High removal of TSS) update the messages to lower specified TSS.
				// so that the % Difference between specified TSS and Algorthimic TSS must not be more than 10.
				else if (mParameters.EffluentTSS * 0.9 > treatedWaterTSS)
				{
					messages.Add(new Message(MessageType.Info, ErrorStrings.MediaFilter_HigherSpecifiedTSS));
				}

				if (inletStream.Nonconventional.TSS < mParameters.EffluentTSS)
				{
					//  last message -> Inlet TSS is less than specified TSS.
					messages.Add(new Message(MessageType.Warn, ErrorStrings.MediaFilter_InletTSSLessThanEffluentTSS));
					//recovery is 99.9%
					Output.FilterRecovery = new Percentage(99.9, Percentage.Subunit.percent);
					//  Effluent TSS = TSS In
					treatedWaterTSS = inletStream.Nonconventional.TSS;
				}
				else
				{
					// Once the messages are raised, the specified effluent TSS replaces the
					// computed one for the split.
					treatedWaterTSS = this.mParameters.EffluentTSS;
				}
			}

			var backWashFlowForday = totalBackwashMass / oneDay;

			// The daily backwash mass is spread over a day and converted to a volume rate using
			// the inlet density.
			this.Output.BackwashFlow = backWashFlowForday / inletStream.Calculated.Density;

			var tssRemovalMassRate = inletStream.MassRate;

			// This is the TSS mass rate left in the treated water: treated TSS fraction times
			// inlet mass rate.
			var tssReducedMassRate = treatedWaterTSS * tssRemovalMassRate;

			if (mParameters.CalculationMode == CalculationMode.Dimensions && runLength > estimatedRunLength)
			{
				// Time-weighted average over the run. Treated-water TSS applies for the capacity
				// period, and untreated inlet TSS applies for the rest. For example, a 4 h
				// capacity in a 6 h run weights them 4/6 and 2/6.
				tssReducedMassRate = (treatedWaterTSS * tssRemovalMassRate * estimatedRunLength + (runLength - estimatedRunLength) * tss) / runLength;
			}
			// Removal is measured against the inlet TSS mass rate, which is nonzero on this path.
			var tssRemovalPersentage = new Percentage(1 - tssReducedMassRate / tss, Percentage.Subunit.ratio);

			this.Output.TSSRemoval = tssRemovalPersentage;

			var splits = this.GetSpeciesSplitFractions(inletStream, new double[] { this.Output.FilterRecovery[Percentage.Subunit.ratio], 1 - this.Output.FilterRecovery[Percentage.Subunit.ratio] }, tssRemovalPersentage, this.Output.FilterRecovery);

			return UnitModel.ComponentSplitter(inletStream, new double[] { this.Output.FilterRecovery[Percentage.Subunit.ratio], 1 - this.Output.FilterRecovery[Percentage.Subunit.ratio] }, splits).ToList();
		}

		private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage solidsRemovalPercentage, Percentage recovery)
		{
			var splits = new Dictionary<string, double[]>();
			// For example, 90% removal and 93% recovery send 0.1 · 0.93 = 0.093 of TSS, SusBOD5
			// and SusCOD to treated water and 0.907 to backwash.
			var solidsSplitFraction = (1d - (double)solidsRemovalPercentage[Percentage.Subunit.ratio]) * (double)recovery[Percentage.Subunit.ratio];
			var backwashSplitFraction = 1d - solidsSplitFraction;

			var zeroSplitFraction = 0d;
			var oneSplitFraction = 1d;
			// Set Defaults for non deal with split species
			splits.Add("TSS", new double[] { solidsSplitFraction, backwashSplitFraction });
			splits.Add("SusBOD5", new double[] { solidsSplitFraction, backwashSplitFraction });
			splits.Add("SusCOD", new double[] { solidsSplitFraction, backwashSplitFraction });
			// FOG goes wholly to the second stream.
			splits.Add("FOG", new double[] { zeroSplitFraction, oneSplitFraction });

			// Species not named above get the recovery split. Only species present in the stream
			// get keys, and a repeated ShortName makes ToDictionary throw.
			return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName, s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
		}
		private bool IsControlParameterExcluded(string parameterName)
		{
			// In each mode, the parameter that mode computes cannot be set, and EffluentTSS can
			// only be set in EffluentTSS mode. Modes not listed exclude nothing.
			switch (this.mParameters.CalculationMode)
			{
				case CalculationMode.FiltrationRate:
					return parameterName == nameof(this.mParameters.FilterDiameter) || parameterName == nameof(this.mParameters.EffluentTSS);

				case CalculationMode.Dimensions:
					return parameterName == nameof(this.mParameters.FiltrationRate) || parameterName == nameof(this.mParameters.EffluentTSS);

				case CalculationMode.EffluentTSS:
					return parameterName == nameof(this.mParameters.FiltrationRate);

				default: return false;
			}
		}
	}
}
