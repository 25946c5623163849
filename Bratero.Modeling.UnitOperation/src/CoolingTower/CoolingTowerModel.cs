/*
 * Models a cooling tower unit inside an iterative flowsheet solve. Initialize must run before
 * Solve: it checks whether other units connected to the tower release water, and if they do it
 * assigns a tracer id that Solve later uses to measure that loss. Each Solve reads the makeup
 * stream and, after the first iteration, the previous supply and return streams. From these it
 * works out tower blowdown and vapor, builds a mixed basin, doses products, decays actives, sets
 * pH and splits the basin into blowdown and supply outputs. Public static helpers give makeup,
 * evaporation and heat rejection estimates to outside callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Diagnostics.Logging;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Product = Bratero.Modeling.Streams.Product;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Cwo;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.CoolingTower
{
    public class CoolingTowerModel : UnitModel
    {
        #region Members

        /// <summary>
        /// Used by GetEffectiveFRCFactor as the length of each slug dose; for example, 3 slugs a
        /// day × 2 h gives 6 h out of 24 h, a factor of 0.25.
        /// </summary>
        public static readonly Time EFFECTIVE_SLUG_DOSING = new Time(2, Time.Subunit.hour);
        /// <summary>
        /// Maps each pH-control species to its ion short names. GetpHActiveComponent takes the
        /// first entry in enumeration order whose ion set matches a product component exactly, both
        /// in count and in membership.
        /// </summary>
        private static readonly Dictionary<ISpecies, string[]> PH_ACTIVES =
            new Dictionary<ISpecies, string[]>()
            {
                {HydrogenChloride.Zero, new string[] {"H", "Cl"}},
                {HydrogenSulfate.Zero, new string[] {"H", "SO4"}},
                {SodiumHydroxide.Zero, new string[] {"Na", "OH"}},
                {SodiumCarbonate.Zero, new string[] {"Na", "CO3"}}
            };
        /// <summary>
        /// Alkalinity step used when a caustic product must be dosed into a basin whose
        /// M-alkalinity is zero.
        /// </summary>
        private static readonly MAlkalinity MIN_TOWER_ALK = new MAlkalinity(15, SpeciesSubunit.PpmAsCaCO3);
        internal CoolingTowerParameters Parameters { get; private set; }
        /// <summary>
        /// Upper bound on the range; applied only in the humidity correlation, when no evaporation
        /// factor is given.
        /// </summary>
        private static readonly TemperatureInterval maxDeltaT = new TemperatureInterval(13, TemperatureInterval.Subunit.Fahrenheit);
        /// <summary>
        /// GetEvapRate scales evaporation linearly with the range relative to this 10 °F reference.
        /// </summary>
        private static readonly TemperatureInterval temperatureDrop = new TemperatureInterval(10, TemperatureInterval.Subunit.Fahrenheit);
        /// <summary>
        /// At or above this basin ammonia level, CalculatepH accounts for ammonia stripping through
        /// VidicSimple.
        /// </summary>
        private static readonly Ammonia NH3_Lower_Limit = new Ammonia(0.3, SpeciesSubunit.Ppm);
        /// <summary>
        /// Cycles of concentration used as a fallback when the computed blowdown or vapor rates are
        /// out of range.
        /// </summary>
        private const double defaultCycles = 4;
        /// <summary>
        /// Tracer level written into the basin when the system has blowdown, so that next
        /// iteration's return stream shows how much tracer was diluted by losses in the loop.
        /// </summary>
        private static readonly Tracer TracerFeedConcentration = new Tracer(1, SpeciesSubunit.Ppm);
        private static readonly MassRate MinimumFlow = new MassRate(0.001, MassRate.Subunit.pound_per_hour);
        /// <summary>
        /// Fraction of the basin hypochlorite that is kept on top of the effective residual when
        /// the excess is consumed.
        /// </summary>
        private const double ClOSensitivityFactor = 0.001;
        internal bool SystemHasBlowdown { get; private set; }
        /// <summary>
        /// Records the mode actually used, which becomes BlowdownStream whenever the fallback in
        /// GetBlowdownAndVaporRates fires.
        /// </summary>
        private CalculationMode Mode { get; set; }
        internal string TracerId { get; private set; }
        /// <summary>
        /// While true, Solve ignores the supply and return inputs; it is reset by the constructor
        /// and Initialize, and cleared at the end of every Solve.
        /// </summary>
        internal bool IsFirstIteration { get; private set; }

        /// <summary>
        /// Set to ln 2 × residence time, which is the half-life of the system volume at the total
        /// blowdown rate.
        /// </summary>
        public Time ReactorHoldingTime { get; private set; }
        public MassRate TotalBlowdown { get; private set; }
        public MassRate TotalMakeup { get; private set; }
        /// <summary>
        /// Makeup divided by tower blowdown only; system blowdown is left out.
        /// </summary>
        public double CalculatedCyclesOfConcentration { get; private set; }
        public MassRate phProductUsage { get; private set; }

        /// <summary>
        /// Assigned in Solve only when a supply stream is produced.
        /// </summary>
        public Power HeatRejectionRate { get; private set; }
        public DegradationFactors DegradationFactor { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Used only by DeepClone; the initializer there copies every model-specific property after
        /// the base copy.
        /// </summary>
        private CoolingTowerModel(CoolingTowerModel model)
            : base(model)
        {
        }

        public CoolingTowerModel(CoolingTowerParameters parameters, IControlLoop controlLoop = null, params Product[] products)
            : base(parameters.Id, products)
        {
            ControlLoop = controlLoop;
            Parameters = parameters;
            // The range (return minus basin temperature) feeds the evaporation and heat rejection
            // formulas, so a negative range is rejected here.
            if (Parameters.BasinTemperature > Parameters.ReturnTemperature)
            {
                throw new ArgumentException(ErrorStrings.CoolingTowerBasinGreaterThanReturnTemp, "BasinTemperature");
            }
            // The setpoint is only checked when a pH product is named; accepted values run from
            // 6.5 to 10 inclusive.
            if (!string.IsNullOrEmpty(Parameters.Setpoint.ProductName))
            {
                if (Parameters.Setpoint.Value < 6.5 || Parameters.Setpoint.Value > 10)
                {
                    throw new ArgumentException(string.Format(ErrorStrings.CoolingTowerInvalidSetpoint, Id, Parameters.Setpoint.Value),
                        "Setpoint");
                }
            }
            // When supply and return share an id the tower closes on itself, and no recycle stream
            // is registered.
            if (Parameters.ReturnStreamId != Parameters.SupplyStreamId)
            {
                RecycleStreamIds = new List<string>() {Parameters.SupplyStreamId};
            }
            // Bromine takes priority over chlorine dioxide if products carry both; with neither,
            // CalculateReactions uses the chlorine rate constants.
            DegradationFactor = DegradationFactors.None;
            if (Products != null)
            {
                if (products.Length > 0)
                {
                    if (products.Any(p => p.DegradationFactor == DegradationFactors.Bromine))
                    {
                        DegradationFactor = DegradationFactors.Bromine;
                    }
                    else if (products.Any(p => p.DegradationFactor == DegradationFactors.ChlorineDioxide))
                    {
                        DegradationFactor = DegradationFactors.ChlorineDioxide;
                    }
                }
                foreach (Product product in products)
                {
                    // Each component's species list is passed through CompoundSpeciesExt.Convert,
                    // once with the sulfite/sulfate pair and once with the nitrite/nitrate pair,
                    // and the result is assigned back onto the product's compound object.
                    foreach (MaterialCompound m in product.Components)
                    {
                        m.Compound.CompoundSpecies = CompoundSpeciesExt.Convert(m.Compound.CompoundSpecies, Sulfite.Zero, Sulfate.Zero);
                        m.Compound.CompoundSpecies = CompoundSpeciesExt.Convert(m.Compound.CompoundSpecies, Nitrite.Zero, Nitrate.Zero);
                    }
                }
            }
            IsFirstIteration = true;
        }

		#endregion

		#region Methods

		/// <summary>
		/// Makeup = evaporation × C/(C − 1); for example, 10 gpm evaporated at 5 cycles needs 12.5
		/// gpm of makeup, leaving 2.5 gpm of blowdown. C = 1 divides by zero.
		/// </summary>
		public static void CalculateMakeupRate(VolumeRate recirculationRate, TemperatureInterval dT, Percentage evaporationFactor,
			double cyclesOfConcentration, out VolumeRate makeupFlow, out VolumeRate evapFlow)
		{
			evapFlow = GetEvapRate(recirculationRate, dT, evaporationFactor[Percentage.Subunit.ratio]);
			makeupFlow = evapFlow * cyclesOfConcentration / ( cyclesOfConcentration - 1D );
		}

		/// <summary>
		/// Evaporation is derived from the heat duty: capacity divided by the latent heat term
		/// times basin water density, scaled by the efficiency ratio. Makeup then follows from the
		/// same cycles formula as the other overload.
		/// </summary>
		public static void CalculateMakeupRate(Power capacity, Percentage evapEfficiency,
			Temperature basinTemperature, double cyclesOfConcentration, out VolumeRate makeupFlow, out VolumeRate evapFlow)
		{
			Density rhoB = SteamHelper.CalculateDensity( Stream.STANDARD_PRESSURE, basinTemperature, 0);
			evapFlow = evapEfficiency[Percentage.Subunit.ratio] * (capacity / ( WaterProperties.Hv_100 * rhoB ));
			makeupFlow = evapFlow * cyclesOfConcentration / ( cyclesOfConcentration - 1D );
		}

		/// <summary>
		/// Converts the volume rate to a mass rate using basin water properties at standard
		/// pressure, then applies Q = m·Cp·ΔT.
		/// </summary>
		public static Power CalculateHeatRejection(VolumeRate recirculationRate, Temperature returnTemperature, Temperature basinTemperature)
		{
			Steam97 basinWater = SteamHelper.GetSteamObject( Stream.STANDARD_PRESSURE, basinTemperature, 0d );
			return CalculateHeatRejection( recirculationRate / basinWater.SpecificVolume, returnTemperature, basinTemperature );
		}

        /// <summary>
        /// A null slug count is treated as zero slugs, which yields a factor of 1.
        /// </summary>
        public static double GetEffectiveFRCFactor(double? oxidizingSlugs)
        {
            return GetEffectiveFRCFactor(oxidizingSlugs.HasValue ? new Frequency(oxidizingSlugs.Value, Frequency.Subunit.cycles_per_day) : Frequency.Zero);
        }

        /// <summary>
        /// With no slugs, the free residual chlorine applies in full. Otherwise the factor is slug
        /// frequency × 2 h; for example, 4 slugs a day gives 8/24 ≈ 0.33.
        /// </summary>
        public static double GetEffectiveFRCFactor(Frequency oxidizingSlugs)
        {
            return (oxidizingSlugs != Frequency.Zero)
                ? oxidizingSlugs*EFFECTIVE_SLUG_DOSING
                : 1;
        }

        /// <summary>
        /// Sensible heat, using water heat capacity at 25 °C and the return-minus-basin range.
        /// </summary>
        private static Power CalculateHeatRejection(MassRate supplyRate, Temperature returnTemperature, Temperature basinTemperature)
		{
			return supplyRate * ( WaterProperties.Cp_25 * ( returnTemperature - basinTemperature ) );
		}

		protected internal override UnitModel DeepClone()
		{
			return new CoolingTowerModel(this)
			{
				Parameters = Parameters,
				SystemHasBlowdown = SystemHasBlowdown,
				Mode = Mode,
				TracerId = TracerId,
				IsFirstIteration = IsFirstIteration,
				ReactorHoldingTime = ReactorHoldingTime,
				TotalBlowdown = TotalBlowdown,
				TotalMakeup = TotalMakeup,
				CalculatedCyclesOfConcentration = CalculatedCyclesOfConcentration,
				phProductUsage = phProductUsage,
				HeatRejectionRate = HeatRejectionRate,
				DegradationFactor = DegradationFactor
			};
		}

		/// <summary>
		/// SystemHasOutflows runs before base.Initialize. A tracer id is assigned only when
		/// outflows exist, and the first-iteration flag is reset so the next Solve starts without
		/// loop inputs.
		/// </summary>
		protected internal override void Initialize(Connectors connectors, IEnumerable<UnitModel> unitOperations)
		{
			SystemHasBlowdown = SystemHasOutflows(connectors, unitOperations, Parameters);
			base.Initialize(connectors, unitOperations);
			if (SystemHasBlowdown)
			{
				TracerId = Tracer.FormatShortName(Id);
			}
			IsFirstIteration = true;
		}

		protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			ClearOutput();
			// On the first pass the supply is null, which also forces the return to null, so the
			// imbalance is zero and the basin is built from makeup alone.
			Stream supplyIn = IsFirstIteration ? null : inStreams.FirstOrDefault(s => s.Id == Parameters.SupplyStreamId);
			// A makeup stream is required; First throws if none of the inputs has its id.
			Stream makeup = inStreams.First(s => s.Id == Parameters.MakeupStreamId);
			Density basinDensity = (Density)SteamHelper.GetSteamObject(makeup.Pressure, Parameters.BasinTemperature, 0, false).SpecificVolume;
			// Supply mass flow is the fixed recirculation volume times basin density; it does not
			// depend on the incoming supply stream.
			MassRate supplyRate = Parameters.RecirculationRate * basinDensity;
			Stream returnIn = supplyIn == null ? null : inStreams.FirstOrDefault(s => s.Id == Parameters.ReturnStreamId);
			List<Message> messages = new List<Message>();

			MassRate systemBlowdown, systemMakeup;
			// Measures water added to or lost from the external loop, using the tracer when one
			// exists.
			GetSystemImbalance(Id, returnIn, supplyIn, TracerId, out systemBlowdown, out systemMakeup, messages);

			MassRate towerBlowdown, towerVapor;
			CalculationMode mode;
			GetBlowdownAndVaporRates(Parameters, makeup.MassRate, basinDensity, systemBlowdown, systemMakeup,
				out towerBlowdown, out towerVapor, out mode, messages);
			Mode = mode;

			TotalBlowdown = towerBlowdown + systemBlowdown;
			TotalMakeup = makeup.MassRate + systemMakeup;
			// For example, 1000 lb/h of makeup with 250 lb/h of tower blowdown gives 4 cycles.
			CalculatedCyclesOfConcentration = makeup.MassRate / towerBlowdown;

			Stream basin, vapor;
			// The basin is first sized at the total blowdown rate. The pH product is left out of
			// this mix because CalculatepH doses it separately.
			GetBasinVapor(Parameters, returnIn, makeup, supplyIn, towerBlowdown, towerVapor, TotalBlowdown, out basin, out vapor);
			basin = MixProducts(basin, Products.Where(p => p.Name != Parameters.Setpoint.ProductName), ProductStreams,
				Parameters.SupplyStreamId, makeup.Pressure, TotalBlowdown);

			// Residence time is system volume over total blowdown volume; the largest product
			// dosage frequency acts as the slug frequency.
			Time residenceTime = CalculateReactions(Parameters, basin, TotalBlowdown / basinDensity, DegradationFactor, GetMaxDosage(Products));
			ReactorHoldingTime = Math.Log(2) * residenceTime;

			CarbonDioxide removedCO2;
			MassRate phUsage;
			// CalculatepH may replace basin with a newly mixed stream, hence the ref parameter.
			CalculatepH(Parameters, CalculatedCyclesOfConcentration, Products, ProductStreams, TotalBlowdown, makeup.MassRate, supplyRate,
				ref basin, out removedCO2, out phUsage);
			phProductUsage = phUsage;
			// Carbonate removed by pH adjustment leaves as vapor CO2. The concentration is scaled
			// by basin/vapor mass ratio so the mass load is kept when moving it to the smaller
			// stream.
			if (removedCO2 > CarbonDioxide.Zero)
			{
				vapor.Calculated.CO2 = removedCO2 * (basin.MassRate / vapor.MassRate);
			}

			Stream blowdown, supplyOut;
			GetBlowdownAndSupplyStream(SystemHasBlowdown, TracerId, Parameters, towerBlowdown, supplyRate, basin, out blowdown, out supplyOut);

			List<Stream> outputs = new List<Stream>() {vapor, blowdown};
			// supplyOut is null only when the supply rate is zero; then only vapor and blowdown
			// are output and heat rejection is not recomputed.
			if (supplyOut != null)
			{
				HeatRejectionRate = CalculateHeatRejection(supplyRate, Parameters.ReturnTemperature, Parameters.BasinTemperature);
				outputs.Add(supplyOut);
			}
			OutputStreams = outputs;
			Messages = messages;
			IsFirstIteration = false;
		}

		/// <summary>
		/// Returns the largest DosageFrequency, or zero for a null or empty product list.
		/// </summary>
		private static Frequency GetMaxDosage(IEnumerable<Product> products)
		{
			if (products == null || !products.Any())
			{
				return Frequency.Zero;
			}
			return products.Max(p => p.DosageFrequency);
		}

		/// <summary>
		/// Sets basin pH from the pH–alkalinity curve in one of two ways. With a named pH product,
		/// it doses that product to reach the setpoint. Otherwise, or when the computed dose is not
		/// positive, it finds the natural pH, accounting for ammonia stripping when ammonia is
		/// present. The carbonate lost relative to the starting basin is returned as removed CO2.
		/// </summary>
		private static void CalculatepH(CoolingTowerParameters parameters, double calculatedCoC, IEnumerable<Product> products,
			Dictionary<string, Stream> productStreams, MassRate totalBlowdown, MassRate makeupRate, MassRate supplyRate,
			ref Stream basin, out CarbonDioxide removedCO2, out MassRate phControlUsage)
		{
			phControlUsage = MassRate.Zero;
			TotalCarbonate initialCarbonate = basin.Conventional.TotalCO3;
			double phCurveSlope = parameters.pHAlkalinityCurve.pHCurveSlope;
			double phCurveIntercept = parameters.pHAlkalinityCurve.phCurveIntercept;
			// Compared against the threshold, so exactly 0.3 ppm counts as ammonia present.
			bool hasAmmonia = basin.Conventional.NH3 >= NH3_Lower_Limit;

			if (!string.IsNullOrEmpty(parameters.Setpoint.ProductName))
			{
				if (parameters.Setpoint.Value > 0)
				{
					// The dose is worked out on a clone, so if the dose is not positive the
					// original basin goes on to the natural-pH branch unchanged.
					Stream treated = basin.DeepClone();
					if (hasAmmonia)
					{
						double ammoniaCycles = VidicSimple(parameters.Setpoint.Value, makeupRate, supplyRate, parameters, totalBlowdown);
						// Scales ammonia by the cycles it reaches at the setpoint pH relative to
						// water cycles; for example, 1 ammonia cycle against 4 water cycles keeps
						// a quarter.
						treated.Conventional.NH3 *= ammoniaCycles / calculatedCoC;
					}
					if (!treated.IsSpeciated)
					{
						treated.SpeciateByH(default(Temperature));
					}
					Product phProduct = products.First(p => p.Name == parameters.Setpoint.ProductName);
					// Converts the dose into a mass rate on the treated flow, then clears Dosage.
					phProduct.MassRate = treated.MassRate * GetpHProductDosage(phProduct, treated, parameters);
					phProduct.Dosage = Dosage.Zero;
					if (phProduct.MassRate > MassRate.Zero)
					{
						phControlUsage = phProduct.MassRate;
						basin = MixProducts(treated, new Product[] {phProduct}, productStreams, parameters.SupplyStreamId, treated.Pressure, MassRate.Zero);
						basin.SpeciateByH(default(Temperature));
						basin.IsPHDominantOnLowAlk = true;
						// After dosing, pH is taken from the curve at the new alkalinity: slope ×
						// log10(M-alk) + intercept.
						basin.pH = phCurveSlope * Math.Log10(basin.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) + phCurveIntercept;
					}
				}
			}

			if (phControlUsage == MassRate.Zero)
			{
				if (!basin.IsSpeciated)
				{
					basin.SpeciateByH(default(Temperature));
				}
				if (hasAmmonia)
				{
					double mAlkHighCaCO3 = basin.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3];
					// Capped at M-alk − 1 so that the lower log10 argument stays at least 1.
					double removableNh3AlkCaCO3 = Math.Min(basin.Conventional.NH3[SpeciesSubunit.PpmAsCaCO3], mAlkHighCaCO3 - 1);
					double highpH = phCurveSlope * Math.Log10(mAlkHighCaCO3) + phCurveIntercept;
					double lowpH = phCurveSlope * Math.Log10(mAlkHighCaCO3 - removableNh3AlkCaCO3) + phCurveIntercept;
					double NH3Cycles = double.NaN;
					double mAlkDelta = double.NaN;
					// Bisects between the pH at full alkalinity and the pH with all removable
					// ammonia alkalinity gone. It looks for the pH at which the curve, evaluated
					// at alkalinity reduced by stripping at that pH, returns the same pH, to a
					// tolerance of 0.001.
					Tuple<bool, double> root = BisectionMethod.FindRoot(highpH, lowpH, midpoint =>
					{
						NH3Cycles = VidicSimple(midpoint, makeupRate, supplyRate, parameters, totalBlowdown);
						mAlkDelta = removableNh3AlkCaCO3 * (1 - NH3Cycles / calculatedCoC);
						return phCurveSlope * Math.Log10(mAlkHighCaCO3 - mAlkDelta) + phCurveIntercept;
					}, 0.001);
					if (root.Item1)
					{
						// NH3Cycles and mAlkDelta hold the values computed by the last evaluation
						// of the lambda.
						basin.Conventional.NH3 *= NH3Cycles / calculatedCoC;
						basin.Calculated.MAlkalinity -= new MAlkalinity(mAlkDelta, SpeciesSubunit.PpmAsCaCO3);
						basin.pH = root.Item2;
					}
					else
					{
						// A failed search throws with "Setpoint" as the parameter name, even
						// though this branch runs without a dosed product.
						throw new ArgumentOutOfRangeException("Setpoint");
					}
				}
				else
				{
					basin.pH = phCurveSlope * Math.Log10(basin.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) + phCurveIntercept;
				}
			}

			basin.SpeciateBypH(default(Temperature), false);
			// Removed CO2 can come out negative if speciation raises total carbonate; Solve only
			// moves it to vapor when it is positive.
			removedCO2 = (CarbonDioxide)(initialCarbonate - basin.Conventional.TotalCO3);
		}

		private static Time CalculateReactions(CoolingTowerParameters parameters, Stream basin, VolumeRate totalBlowdown,
			DegradationFactors degradationFactor, Frequency slugFeed)
		{
			// For example, 10,000 gal over 5 gpm of blowdown gives 2000 min.
			Time residenceTime = parameters.SystemVolume / totalBlowdown;
			Hypochlorite effectiveChlorine = new Hypochlorite(
				parameters.FreeResidualChlorine[SpeciesSubunit.Ppm] * GetEffectiveFRCFactor(slugFeed), SpeciesSubunit.Ppm);

			if (basin.Conventional.OCl > effectiveChlorine)
			{
				// Excess hypochlorite drops to the effective residual plus 0.1% of the current
				// level, and the rest becomes chloride. For example, 5 ppm against a 1 ppm
				// effective residual leaves 1.005 ppm and moves 3.995 ppm to chloride.
				Hypochlorite remainingChlorine = effectiveChlorine + basin.Conventional.OCl * ClOSensitivityFactor;
				Hypochlorite consumedChlorine = basin.Conventional.OCl - remainingChlorine;
				basin.Conventional.Cl += (Chloride)consumedChlorine;
				basin.Conventional.OCl = remainingChlorine;
			}

			double releasedPO4 = 0;
			foreach (CoolingTowerActive active in Constants.DEGRADED_ACTIVES.Values)
			{
				Frequency oxidantRate = active.RateConstantOfChlorine;
				// Chlorine rate constants are the default; bromine or chlorine dioxide constants
				// replace them based on the degradation factor.
				switch (degradationFactor)
				{
					case DegradationFactors.Bromine:
						oxidantRate = active.RateConstantOfBromine;
						break;
					case DegradationFactors.ChlorineDioxide:
						oxidantRate = active.RateConstantOfClO2;
						break;
				}
				// The oxidant term always uses the effective chlorine ppm, whichever oxidant's
				// rate constant was chosen.
				Frequency decayRate = active.RateConstantOfHydrolysis + oxidantRate * effectiveChlorine[SpeciesSubunit.Ppm];
				double initialFraction = (ConventionalSpecies.SPECIES.Contains(active.ShortName)
					? basin.Conventional[active.ShortName]
					: basin.Nonconventional[active.ShortName])[SpeciesSubunit.MassFraction];
				// Steady-state first-order decay in a mixed tank: the remainder is initial / (1 +
				// k·τ). For example, k·τ = 1 leaves half.
				double remainingFraction = initialFraction * (1 / (1 + decayRate * residenceTime));
				basin.SetData(active.ShortName, remainingFraction);
				// Organic or poly phosphate actives release the degraded amount as orthophosphate,
				// which is added to the basin after the loop.
				if (active.Phosphate.HasFlag(ActivePhosphate.Organic) || active.Phosphate.HasFlag(ActivePhosphate.Poly))
				{
					releasedPO4 += active.ConvertToPO4(initialFraction - remainingFraction);
				}
			}
			basin.Conventional.PO4 += new Orthophosphate(releasedPO4, SpeciesSubunit.PpmAsPO4);
			return residenceTime;
		}

		private static void GetBasinVapor(CoolingTowerParameters parameters, Stream returnStream, Stream makeupStream, Stream supplyStream,
			MassRate towerBlowdown, MassRate towerVapor, MassRate totalBlowdown, out Stream basin, out Stream vapor)
		{
			// The basin carries the total blowdown rate, but concentrations are computed against
			// tower blowdown plus any loop loss.
			basin = new Stream() {MassRate = totalBlowdown, Temperature = parameters.BasinTemperature, Pressure = makeupStream.Pressure};
			basin.Initialize(false);

			List<string> speciesNames = ConventionalSpecies.SPECIES.Concat(NonconventionalSpecies.SPECIES).ToList();
			if (returnStream != null)
			{
				// Tracer names in the return stream are added so that tracers keep passing through
				// the basin.
				speciesNames.AddRange(returnStream.Nonconventional.TracerNames());
			}

			foreach (string name in speciesNames)
			{
				double makeupFraction = makeupStream.GetData(name);
				double returnFraction = returnStream != null ? returnStream.GetData(name) : 0;
				double supplyFraction = supplyStream != null ? supplyStream.GetData(name) : 0;
				if (makeupFraction != 0 || returnFraction != 0 || supplyFraction != 0)
				{
					MassRate makeupLoad = makeupFraction != 0 ? makeupStream.MassRate * makeupFraction : MassRate.Zero;
					MassRate returnLoad = returnFraction != 0 ? returnStream.MassRate * returnFraction : MassRate.Zero;
					MassRate supplyLoad = supplyFraction != 0 ? supplyStream.MassRate * supplyFraction : MassRate.Zero;
					MassRate incomingLoad = makeupLoad;
					MassRate outgoingFlow = towerBlowdown;
					// A net load gain from the loop adds to the incoming load. A net load loss is
					// counted as extra outflow: supply rate × the fraction of supply load not
					// returned. For example, returning 2 of 4 units adds half the supply rate.
					if (returnLoad != supplyLoad)
					{
						if (returnLoad > supplyLoad)
						{
							incomingLoad += returnLoad - supplyLoad;
						}
						else
						{
							outgoingFlow += supplyStream.MassRate * ((supplyLoad - returnLoad) / supplyLoad);
						}
					}
					basin.SetData(name, incomingLoad / outgoingFlow);
				}
			}

			// The vapor carries no species here; Solve may later set its CO2.
			vapor = new Stream()
			{
				Id = parameters.EvaporatedStreamId,
				MassRate = towerVapor,
				Temperature = parameters.ReturnTemperature,
				VaporFraction = 1
			};
			vapor.Initialize(false);
		}

		private static void GetBlowdownAndVaporRates(CoolingTowerParameters parameters, MassRate makeupStreamMassRate, Density basinDensity,
			MassRate systemBlowdown, MassRate systemMakeup, out MassRate towerBlowdown, out MassRate towerVapor,
			out CalculationMode mode, List<Message> messages)
		{
			// Positive when the external loop adds water, negative when it loses water.
			MassRate netImbalance = systemMakeup - systemBlowdown;
			towerVapor = MassRate.Zero;
			towerBlowdown = MassRate.Zero;
			TemperatureInterval deltaT = parameters.ReturnTemperature - parameters.BasinTemperature;
			mode = parameters.Mode;

			switch (parameters.Mode)
			{
				case CalculationMode.EvaporationStream:
				{
					double evapRatio;
					if (parameters.EvaporationFactor != Percentage.Zero)
					{
						evapRatio = parameters.EvaporationFactor[Percentage.Subunit.ratio];
					}
					else
					{
						if (deltaT > maxDeltaT)
						{
							deltaT = maxDeltaT;
						}
						double humidity = parameters.AmbientHumidty[Percentage.Subunit.percent];
						double deltaTF = deltaT[TemperatureInterval.Subunit.Fahrenheit];
						double lowHumidityFactor = 0.03381 * Math.Exp(-0.2492 * deltaTF);
						double midHumidityFactor = 0.008939 * Math.Exp(-0.1501 * deltaTF);
						double highHumidityFactor = 1.667e-05 * Math.Pow(deltaTF, 2) - 0.0002833 * deltaTF + 0.002167;
						// Humidity of 30% or less uses the low factor, 90% or more the high
						// factor. Between these it interpolates linearly, low to mid up to 60%,
						// then mid to high; for example, 45% lies halfway between low and mid.
						double humidityFactor = humidity >= 90
							? highHumidityFactor
							: humidity <= 30
								? lowHumidityFactor
								: humidity < 60
									? lowHumidityFactor + (humidity - 30) / 30 * (midHumidityFactor - lowHumidityFactor)
									: midHumidityFactor + (humidity - 60) / 30 * (highHumidityFactor - midHumidityFactor);
						// Combines ambient temperature and the humidity factor into an evaporation
						// ratio; the capped range is used from here on.
						evapRatio = 0.555556 * (0.555556 * (parameters.AmbientTemperature[Temperature.Subunit.Fahrenheit] - 35) * humidityFactor + 0.1098) / 100;
					}
					towerVapor = parameters.ReturnDensity * GetEvapRate(parameters.RecirculationRate, deltaT, evapRatio);
					// Blowdown is whatever makeup plus net imbalance is left after evaporation.
					towerBlowdown = makeupStreamMassRate - towerVapor + netImbalance;
					break;
				}
				case CalculationMode.BlowdownStream:
					// An explicit cycles value wins; if it is NaN, the volumetric blowdown rate is
					// converted to mass using basin density.
					towerBlowdown = !double.IsNaN(parameters.CyclesOfConcentration)
						? makeupStreamMassRate / parameters.CyclesOfConcentration
						: parameters.BlowDownRate * basinDensity;
					towerVapor = makeupStreamMassRate - towerBlowdown + netImbalance;
					break;
				default:
					throw new NotSupportedException();
			}

			// If vapor would use all available water, or blowdown falls under the floor, the
			// method warns once (vapor takes precedence) and falls back to 4 cycles in
			// BlowdownStream mode.
			bool vaporTooHigh = towerVapor >= makeupStreamMassRate + netImbalance;
			bool blowdownTooLow = towerBlowdown < MinimumFlow;
			if (vaporTooHigh || blowdownTooLow)
			{
				if (vaporTooHigh)
				{
					messages.Add(new Message(MessageType.Warn, ErrorStrings.VaporRateOutOfRange));
				}
				else
				{
					messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.TowerBlowdownRateZero, towerBlowdown.ToString())));
				}
				towerBlowdown = makeupStreamMassRate / defaultCycles;
				towerVapor = makeupStreamMassRate - towerBlowdown + netImbalance;
				mode = CalculationMode.BlowdownStream;
			}
			// Only warns; the rates are left as they are.
			if (towerBlowdown >= makeupStreamMassRate)
			{
				messages.Add(new Message(MessageType.Warn, ErrorStrings.BlowdownRateOutOfRange));
			}
			// Vapor is floored at the minimum flow, and the message reports the floored value.
			if (towerVapor < MinimumFlow)
			{
				towerVapor = MinimumFlow;
				messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.VaporRateZero, towerVapor.ToString())));
			}
		}

		private static void GetSystemImbalance(string makeupStreamId, Stream returnStream, Stream supplyStream, string tracerId,
			out MassRate systemBlowdown, out MassRate systemMakeup, List<Message> messages)
		{
			systemBlowdown = MassRate.Zero;
			systemMakeup = MassRate.Zero;
			if (returnStream != null)
			{
				if (!string.IsNullOrEmpty(tracerId))
				{
					// Dilution of the tracer scales the return flow. For example, a 1000 lb/h
					// return at 0.8 ppm against 1 ppm in a 1000 lb/h supply traces to 800, giving
					// 200 lb/h of system blowdown. The next line then makes system makeup 1000 −
					// 1000 + 200 = 200.
					MassRate tracedReturn = returnStream.MassRate * returnStream.GetData(tracerId) / supplyStream.GetData(tracerId);
					if (supplyStream.MassRate > tracedReturn)
					{
						systemBlowdown = supplyStream.MassRate - tracedReturn;
					}
					else
					{
						systemMakeup = tracedReturn - supplyStream.MassRate;
					}
				}
				systemMakeup += returnStream.MassRate - supplyStream.MassRate + systemBlowdown;

				// Each branch adds one warning describing how return flow compares with supply.
				if (returnStream.MassRate > supplyStream.MassRate)
				{
					messages.Add(new Message(MessageType.Warn, ErrorStrings.ExcessReturnStream));
				}
				else if (returnStream.MassRate <= supplyStream.MassRate)
				{
					if (systemBlowdown == MassRate.Zero)
					{
						messages.Add(new Message(MessageType.Warn, ErrorStrings.RecirculationRateOutOfRange));
					}
					else
					{
						messages.Add(new Message(MessageType.Warn, ErrorStrings.BasinRateNotEnough));
					}
				}
			}
		}

		private static void GetBlowdownAndSupplyStream(bool systemHasBlowdown, string tracerId, CoolingTowerParameters parameters,
			MassRate towerBlowdown, MassRate supplyRate, Stream basin, out Stream towerBlowdownStream, out Stream supplyStream)
		{
			if (systemHasBlowdown)
			{
				// The tracer is set at the feed level before the split, so both blowdown and
				// supply carry it.
				basin.Nonconventional.SetValueByName(tracerId, TracerFeedConcentration[SpeciesSubunit.MassFraction]);
			}
			// Rescales the basin to blowdown plus supply while keeping its mass fractions.
			basin.MassRate = towerBlowdown + supplyRate;
			basin.Initialize(false);

			if (supplyRate == MassRate.Zero)
			{
				towerBlowdownStream = basin.DeepClone();
				towerBlowdownStream.Id = parameters.BlowdownStreamId;
				supplyStream = null;
				return;
			}

			// Splits by mass fractions; for example, 250 lb/h of blowdown with 10,000 lb/h of
			// supply gives about 0.024 and 0.976.
			IEnumerable<Stream> splitStreams = Split(basin, new double[] {towerBlowdown / basin.MassRate, supplyRate / basin.MassRate});
			towerBlowdownStream = splitStreams.ElementAt(0);
			towerBlowdownStream.Id = parameters.BlowdownStreamId;
			supplyStream = splitStreams.ElementAt(1);
			supplyStream.Id = parameters.SupplyStreamId;
		}

		internal static VolumeRate GetEvapRate(VolumeRate recirculationRate, TemperatureInterval dT, double evapRatio)
		{
			Percentage onePercent = new Percentage(1, Percentage.Subunit.percent);
			// One percent of recirculation × ratio per 10 °F of range; for example, a ratio of 1
			// and a 20 °F range evaporates 2% of recirculation.
			return recirculationRate * onePercent[Percentage.Subunit.ratio] * evapRatio * (dT / temperatureDrop);
		}

		/// <summary>
		/// Returns the product dose in ppm needed to move basin M-alkalinity onto the setpoint. It
		/// returns the default dosage when the product has no recognised pH-active component.
		/// </summary>
		private static Dosage GetpHProductDosage(Product phProduct, Stream basin, CoolingTowerParameters parameters)
		{
			Dosage dosage = default(Dosage);
			ISpecies active;
			MaterialCompound component;
			GetpHActiveComponent(phProduct, out component, out active);
			if (component == null)
			{
				return dosage;
			}

			// Inverts the pH curve: target alkalinity = 10^((setpoint − intercept) / slope).
			double targetLogAlkalinity = (parameters.Setpoint.Value - parameters.pHAlkalinityCurve.phCurveIntercept) / parameters.pHAlkalinityCurve.pHCurveSlope;
			MAlkalinity targetAlkalinity = new MAlkalinity(Math.Pow(10, targetLogAlkalinity), SpeciesSubunit.PpmAsCaCO3);
			bool acidic = IsAcidic(active);
			MAlkalinity alkalinityChange = acidic
				? basin.Calculated.MAlkalinity - targetAlkalinity
				: targetAlkalinity - basin.Calculated.MAlkalinity;
			// Product ppm per ppm of alkalinity as CaCO3: the active's equivalent weight over that
			// of CaCO3, divided by the active's weight fraction in the product.
			double dosagePerAlkalinity = active.EquivalentWeight / CalciumCarbonate.EQUIVALENT_WEIGHT / component.WeightFraction;

			// With zero alkalinity and a caustic product, a linear dose cannot be scaled, so test
			// doses are mixed into clones until alkalinity appears. The first dose is the minimum
			// alkalinity plus free H+, and each later dose adds another minimum step.
			if (basin.Calculated.MAlkalinity == MAlkalinity.Zero && !acidic)
			{
				double initialAlkalinity = MIN_TOWER_ALK[SpeciesSubunit.PpmAsCaCO3] + basin.Calculated.FreeHPlus[SpeciesSubunit.PpmAsCaCO3];
				Stream trial = null;
				while (trial == null || trial.Calculated.MAlkalinity == MAlkalinity.Zero)
				{
					if (Dosage.Zero == dosage)
					{
						dosage = new Dosage(initialAlkalinity * dosagePerAlkalinity, SpeciesSubunit.Ppm);
					}
					else
					{
						dosage += new Dosage(MIN_TOWER_ALK[SpeciesSubunit.PpmAsCaCO3] * dosagePerAlkalinity, SpeciesSubunit.Ppm);
					}
					phProduct.Dosage = dosage;
					trial = basin.DeepClone();
					trial = MixProducts(trial, new Product[] {phProduct}, new Dictionary<string, Stream>());
					trial.SpeciateByH(default(Temperature));
				}
				// Only the remaining gap from the trial alkalinity is added on top of the dose
				// accumulated in the loop.
				alkalinityChange = targetAlkalinity - trial.Calculated.MAlkalinity;
				phProduct.Dosage = default(Dosage);
			}

			// The result is negative when the basin is already past the target; CalculatepH then
			// skips dosing.
			dosage += new Dosage(alkalinityChange[SpeciesSubunit.PpmAsCaCO3] * dosagePerAlkalinity, SpeciesSubunit.Ppm);
			return dosage;
		}

		/// <summary>
		/// Any short name other than the two caustic species is treated as acidic.
		/// </summary>
		private static bool IsAcidic(ISpecies active)
		{
			switch (active.ShortName)
			{
				case "HCl":
				case "H2SO4":
					return true;
				case "Na2CO3":
				case "NaOH":
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Leaves both outputs null when no component matches any entry in PH_ACTIVES.
		/// </summary>
		private static void GetpHActiveComponent(Product phProduct, out MaterialCompound component, out ISpecies active)
		{
			active = null;
			component = null;
			foreach (KeyValuePair<ISpecies, string[]> phActive in PH_ACTIVES)
			{
				component = phProduct.Components.FirstOrDefault(c =>
					c.Compound.CompoundSpecies.Count == phActive.Value.Length &&
					c.Compound.CompoundSpecies.All(s => phActive.Value.Contains(s.Species.ShortName)));
				if (component != null)
				{
					active = phActive.Key;
					return;
				}
			}
		}

		/// <summary>
		/// Asks Connectors.GetPaths for paths from this tower, passing its return, evaporation,
		/// blowdown and makeup ids and a predicate that holds for nodes whose unit has
		/// HasStreamOutflow. Any path found means the system has blowdown.
		/// </summary>
		private static bool SystemHasOutflows(Connectors connectors, IEnumerable<UnitModel> unitOperations, CoolingTowerParameters parameters)
		{
			List<string> towerStreamIds = new List<string>()
			{
				parameters.ReturnStreamId,
				parameters.EvaporatedStreamId,
				parameters.BlowdownStreamId,
				parameters.MakeupStreamId
			};
			GroupedList outflowPaths = Connectors.GetPaths(connectors, parameters.Id, towerStreamIds,
				(c, nodeId) => unitOperations.Any(u => u.Id == nodeId && u.HasStreamOutflow));
			Log.Write(Level.Information, typeof(CoolingTowerModel).Name, "CT Id {0} Outflow Paths: {1}", parameters.Id, outflowPaths);
			return outflowPaths.Any();
		}

		/// <summary>
		/// Estimates ammonia cycles at a given pH from makeup, recirculation and blowdown in lb/h
		/// and the mean loop temperature. Both callers pass the supply rate as the recirculation
		/// argument.
		/// </summary>
		private static double VidicSimple(double pH, MassRate makeupRate, MassRate returnRate, CoolingTowerParameters parameters, MassRate totalBlowdown)
		{
			double makeup = makeupRate[MassRate.Subunit.pound_per_hour];
			double recirculation = returnRate[MassRate.Subunit.pound_per_hour];
			double blowdown = totalBlowdown[MassRate.Subunit.pound_per_hour];
			double rateDivisor = 600;
			double pathFactor = 200;
			double meanTemperature = (parameters.BasinTemperature[Temperature.Subunit.kelvin] + parameters.ReturnTemperature[Temperature.Subunit.kelvin]) / 2;
			double dissociationConstant = Math.Pow(10, -9.24) * Math.Exp(6306.23 * (1 / 298.15 - 1 / meanTemperature));
			// This is 1 + [H+]/Ka, the reciprocal of the un-ionized ammonia fraction, so it grows
			// as pH falls.
			double ionizationFactor = 1 + Math.Pow(10, -pH) / dissociationConstant;
			double henryConstant = 0.0012 * Math.Exp(4100 * (1 / meanTemperature - 1 / 310.65));
			double exponent = (henryConstant / ionizationFactor - 1 / rateDivisor) * pathFactor;
			double numerator = makeup * Math.Exp(exponent) / ionizationFactor - makeup / rateDivisor / henryConstant;
			double denominator = blowdown * Math.Exp(exponent) / ionizationFactor - blowdown / rateDivisor / henryConstant
				+ recirculation / ionizationFactor * (Math.Exp(exponent) - 1);
			return numerator / denominator;
		}
		#endregion
	}
}
