using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Resources = Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// This Unit Model Abstract Base Class
	/// Instances of UnitModel derived classes are used to calculate the
	/// parameters of the output stream(s) resulting from the input stream(s).
	/// </summary>
	public abstract class UnitModel
	{
		protected const double CALCULATION_TOLERANCE = 1e-6;
		private const int MIN_MIX_STREAMS = 2;
		protected const double MIN_FLASH_LIQUID_MASSRATE_FACTOR = 1e-5;
		protected static readonly MassRate MIN_FLASH_STEAM_MASSRATE = new MassRate(1e-20, MassRate.Subunit.kilogram_per_second);
		public static readonly Temperature MIN_TEMP_FOR_ADJUST_ENERGY = new Temperature(4, Temperature.Subunit.Celsius);
		protected internal IEnumerable<string> RecycleStreamIds { get; protected set; }
		public IEnumerable<Stream> OutputStreams { get; protected set; }
		public IEnumerable<Message> Messages { get; protected set; }
		public IEnumerable<Product> Products { get; protected set; }

		protected internal Dictionary<string, Stream> ProductStreams { get; protected set; }
		protected Dictionary<string, int> ProductAdjustmentCount { get; set; }
		public string Id { get; protected set; }
		protected internal IControlLoop ControlLoop { get; protected set; }

		/// <summary>
		/// Control loops of the newer models, which set a named unit parameter
		/// (see <see cref="SetControlParameterValue"/>) to reach a target stream value.
		/// </summary>
		protected internal IEnumerable<BaseControlLoop> ControlLoops { get; set; }

		/// <summary>
		/// Indicates whether the [stream dissipates].
		/// </summary>
		/// <value><c>true</c> if [stream dissipates]; otherwise, <c>false</c>.</value>
		protected internal virtual bool HasStreamOutflow
		{
			get { return false; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UnitModel" /> class.
		/// </summary>
		/// <param name="unitOpId">The unit op id.</param>
		/// <param name="products">The products.</param>
		protected UnitModel(string unitOpId, params Product[] products)
		{
			this.Id = unitOpId;
			this.Products = products.ToList<Product>();
			this.ProductStreams = new Dictionary<string, Stream>();
			this.ProductAdjustmentCount = new Dictionary<string, int>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UnitModel" /> class.
		/// </summary>
		/// <param name="original">The original.</param>
		protected UnitModel(UnitModel original)
		{
			this.Id = original.Id;
			this.OutputStreams = original.OutputStreams == null ? null : original.OutputStreams.Select(s => s.DeepClone()).ToList();
			this.Messages = original.Messages == null ? null : original.Messages.ToList();
			this.Products = original.Products == null ? null : original.Products.Select(p => p.DeepClone()).ToList();
			// An empty source dictionary gives the clone an empty dictionary.
			if (original.ProductStreams != null)
			{
				this.ProductStreams = new Dictionary<string, Stream>();
				foreach (var key in original.ProductStreams.Keys)
				{
					this.ProductStreams.Add(key, original.ProductStreams[key].DeepClone());
				}
			}
			if (original.ProductAdjustmentCount != null)
			{
				this.ProductAdjustmentCount = new Dictionary<string, int>();
				foreach (var key in original.ProductAdjustmentCount.Keys)
				{
					this.ProductAdjustmentCount.Add(key, original.ProductAdjustmentCount[key]);
				}
			}
			// The control loop is shared with the original, not copied.
			this.ControlLoop = original.ControlLoop;
			this.RecycleStreamIds = original.RecycleStreamIds == null ? null : original.RecycleStreamIds.ToList();
		}

		/// <summary>
		/// Reduces the product mass rate, or its dosage, by a growing power of ten.
		/// </summary>
		/// <param name="productName">Name of the product.</param>
		protected internal virtual void AdjustDosage(string productName)
		{
			Product product = Products.First(p => p.Name == productName);
			if (!ProductAdjustmentCount.ContainsKey(product.Name))
			{
				ProductAdjustmentCount.Add(product.Name, 0);
			}
			ProductAdjustmentCount[product.Name]++;
			if (product.MassRate != MassRate.Zero)
			{
				// The divisor grows with each call for the same product: 10, then 100, then 1000,
				// so the total reduction after n calls is 10^(n(n+1)/2).
				product.MassRate /= Math.Pow(10, ProductAdjustmentCount[product.Name]);
				// A product stream must already exist under this product name, or the lookup
				// throws.
				ProductStreams[product.Name] = product.GetStream(ProductStreams[product.Name].Id, st => Helpers.StreamExt.Initialize(st, false));
			}
			else
			{
				product.Dosage /= Math.Pow(10, ProductAdjustmentCount[product.Name]);
			}
		}

		/// <summary>
		/// Clears the output.
		/// </summary>
		protected internal virtual void ClearOutput()
		{
			this.OutputStreams = null;
			this.Messages = null;
		}

		protected internal virtual void PostSolveProcess(bool diagramSolved)
		{
			ProductStreams.Clear();
			Bratero.Modeling.Streams.Product.ClearComposition(Products);

			if (diagramSolved == true)
			{
				// Only all-liquid streams that have not been speciated are speciated after a
				// solve.
				foreach (Stream os in OutputStreams.Where(s => s.IsSpeciated == false && s.VaporFraction == 0d))
				{
					Helpers.StreamExt.SpeciateByH(os, default(Temperature));
				}
			}
		}

		/// <summary>
		/// Initializes the specified connectors.
		/// </summary>
		/// <param name="connectors">The connectors.</param>
		/// <param name="unitOperations">The unit operations.</param>
		protected internal virtual void Initialize(Connectors connectors, IEnumerable<UnitModel> unitOperations)
		{
			if (Products.Any() == true)
			{
				Bratero.Modeling.Streams.Product.GetComposition(Products.ToArray());
			}
		}

		protected internal virtual void StartSolverEvaluation()
		{
		}

		protected internal virtual void EndSolverEvaluation()
		{
		}

		/// <summary>
		/// When implemented by a derived class, creates a deep copy of the derived class
		/// </summary>
		/// <returns>UnitModel.</returns>
		protected internal abstract UnitModel DeepClone();

		/// <summary>
		/// Solves the specified target stream ids.
		/// </summary>
		/// <param name="targetStreamIds">The target stream ids.</param>
		/// <param name="inStreams">The in streams.</param>
		protected internal abstract void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams);

		/// <summary>
		/// Gets the value of a parameter that a control loop may set. A unit that offers no control
		/// parameter throws <see cref="NotSupportedException"/>.
		/// </summary>
		/// <param name="parameterName">Name of the unit parameter.</param>
		protected internal virtual double? GetControlParameterValue(string parameterName)
		{
			throw new NotSupportedException(string.Format(Resources.ErrorStrings.ParameterNotSupported, parameterName));
		}

		/// <summary>
		/// Sets the value of a parameter that a control loop drives. A unit that offers no control
		/// parameter throws <see cref="NotSupportedException"/>.
		/// </summary>
		/// <param name="parameterName">Name of the unit parameter.</param>
		/// <param name="value">The new value, in the unit that the getter returns.</param>
		protected internal virtual void SetControlParameterValue(string parameterName, double value)
		{
			throw new NotSupportedException(string.Format(Resources.ErrorStrings.ParameterNotSupported, parameterName));
		}

		/// <summary>
		/// Builds the speciation modifications for the species to precipitate: each one is treated
		/// as a solid whose formation constant is the database value times its K multiplication factor.
		/// </summary>
		/// <param name="speciesToPrecipitate">The precipitation parameters.</param>
		protected internal static IEnumerable<Bratero.Speciation.SpeciesModification> GetSpeciesModification(IEnumerable<PrecipitationParameters> speciesToPrecipitate)
		{
			var modifications = new List<Bratero.Speciation.SpeciesModification>();
			if (speciesToPrecipitate == null)
				return modifications;

			foreach (var item in speciesToPrecipitate)
			{
				Bratero.Speciation.Species species;
				if (!Bratero.Speciation.StaticData.PreciptableSpeciesToSpeciesMap.TryGetValue(item.SpeciesToPrecipitate, out species))
					continue;
				modifications.Add(new Bratero.Speciation.SpeciesModification(species, Bratero.Speciation.SpeciesClass.PrecipitableSolid,
					Bratero.Speciation.StaticData.GetLogKWithKMultiplication(species, item.KMultiplicationFactor), Bratero.Speciation.MinEql.NotSupplied));
			}
			return modifications;
		}

		/// <summary>
		/// Validates the solve inputs.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="targetStreamIds">The target stream ids.</param>
		/// <param name="inStreams">The in streams.</param>
		/// <param name="modelSourceIds">The model source ids.</param>
		/// <param name="modelTargetIds">The model target ids.</param>
		protected static void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelSourceIds, IEnumerable<string> modelTargetIds)
		{
			if (modelSourceIds == null || modelSourceIds.Any() == false)
				throw new ArgumentNullException("modelSourceIds", Resources.ErrorStrings.CollectionNullOrEmpty);
			// Duplicate ids are rejected before the ids are matched against the input streams.
			if (modelSourceIds.GroupBy(s => s).Any(grouping => grouping.Count() > 1))
				throw new ArgumentException(Resources.ErrorStrings.StreamIdDuplicate, "modelSourceIds");

			model.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds);
			// Every source id must have an input stream, and every input stream must be a source,
			// so the two sets are equal.
			if (modelSourceIds.Any(t => inStreams.Any(s => s.Id == t) == false))
				throw new ArgumentOutOfRangeException("modelSourceIds", Resources.ErrorStrings.StreamIdOutOfRange);
			if (inStreams.Any(s => modelSourceIds.Contains(s.Id) == false))
				throw new ArgumentOutOfRangeException("inStreams", Resources.ErrorStrings.StreamIdOutOfRange);
		}

		/// <summary>
		/// Validates the solve inputs.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="targetStreamIds">The target stream ids.</param>
		/// <param name="inStreams">The in streams.</param>
		/// <param name="modelTargetIds">The model target ids.</param>
		/// <param name="minInputStreams">The minimum input streams.</param>
		/// <param name="maxInputStreams">The maximum input streams.</param>
		protected virtual void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
		{
			if (inStreams != null && inStreams.Any(s => s == null))
				throw new ArgumentNullException("inStreams");

			if (modelTargetIds == null || modelTargetIds.Any() == false)
				throw new ArgumentNullException("modelTargetIds", Resources.ErrorStrings.CollectionNullOrEmpty);
			if (inStreams == null || inStreams.Any() == false)
				throw new ArgumentNullException("inStreams", Resources.ErrorStrings.CollectionNullOrEmpty);
			if (targetStreamIds == null || targetStreamIds.Any() == false)
				throw new ArgumentNullException("targetStreamIds", Resources.ErrorStrings.CollectionNullOrEmpty);
			if (modelTargetIds.GroupBy(s => s).Any(grouping => grouping.Count() > 1))
				throw new ArgumentException(Resources.ErrorStrings.StreamIdDuplicate, "modelTargetIds");
			if (targetStreamIds.GroupBy(s => s).Any(grouping => grouping.Count() > 1))
				throw new ArgumentException(Resources.ErrorStrings.StreamIdDuplicate, "targetStreamIds");
			if (inStreams.GroupBy(s => s.Id).Any(grouping => grouping.Count() > 1))
				throw new ArgumentException(Resources.ErrorStrings.StreamIdDuplicate, "inStreams");

			// The model and target id sets must be equal; order does not matter.
			if (modelTargetIds.Any(t => targetStreamIds.Contains(t) == false))
				throw new ArgumentOutOfRangeException("modelTargetIds", Resources.ErrorStrings.StreamIdOutOfRange);
			if (targetStreamIds.Any(t => modelTargetIds.Contains(t) == false))
				throw new ArgumentOutOfRangeException("targetStreamIds", Resources.ErrorStrings.StreamIdOutOfRange);

			var inCount = inStreams.Count();
			// A limit of -1 turns off the count check.
			if (minInputStreams > -1 && inCount < minInputStreams)
				throw new ArgumentNullException("inStreams", String.Format(Resources.ErrorStrings.MinimumInputStreamCount, minInputStreams));
			if (maxInputStreams > -1 && inCount > maxInputStreams)
				throw new ArgumentException(String.Format(Resources.ErrorStrings.MaximumInputStreamCount, maxInputStreams), "inStreams");
		}

		/// <summary>
		/// Splits the specified input stream.
		/// </summary>
		/// <param name="inStream">The input stream.</param>
		/// <param name="massFlowFractions">The mass flow fractions.</param>
		/// <returns>IEnumerable&lt;Streams.Stream&gt;.</returns>
		/// <exception cref="System.ArgumentNullException">inStream</exception>
		/// <exception cref="System.ArgumentException">
		/// </exception>
		protected static IEnumerable<Stream> Split(Stream inStream, params double[] massFlowFractions)
		{
			SplitArgumentValidation(inStream, massFlowFractions);

			for (int i = 0; i < massFlowFractions.Length; i++)
			{
				yield return Split(inStream, massFlowFractions[i]);
			}
		}

		/// <summary>
		/// Splits the constituent components of an inStream, applying the species mass fraction factors
		/// of each outgoing stream to its conventional, nonconventional and calculated species.
		/// </summary>
		/// <param name="inStream">The input stream.</param>
		/// <param name="massFlowFractions">The mass flow fractions.</param>
		/// <param name="speciesMassFractionFactors">The species mass fraction factors.</param>
		/// <returns>IEnumerable&lt;Streams.Stream&gt;.</returns>
		protected internal static IEnumerable<Stream> ComponentSplitter(Stream inStream, double[] massFlowFractions, Dictionary<string, double[]> speciesMassFractionFactors)
		{
			ComponentSplitterArgumentValidation(inStream, massFlowFractions, speciesMassFractionFactors);

			for (int i = 0; i < massFlowFractions.Length; i++)
			{
				Stream outStream = Split(inStream, massFlowFractions[i]);

				// This is the in-to-out mass ratio, the inverse of the stream's flow fraction, so
				// species factors that are fractions of flow become multipliers on concentration.
				// For example, a 0.25 flow split with a factor of 0.5 gives a concentration of 0.5
				// * 4 = 2 times the inlet.
				double massFraction = inStream.MassRate / outStream.MassRate;
				Dictionary<string, double> parameter = new Dictionary<string, double>();
				foreach (var key in speciesMassFractionFactors.Keys)
				{
					parameter.Add(key, speciesMassFractionFactors[key][i] * massFraction);
				}

				outStream.Conventional = inStream.Conventional * parameter;
				outStream.Nonconventional = inStream.Nonconventional * parameter;

				// Calculated properties are rebuilt from the new conventional and nonconventional
				// values; DO, CO2 and CO3 are then scaled only for species that have a factor.
				outStream.Calculated = outStream.Calculated.DeepClone(outStream.Conventional, outStream.Nonconventional);

				if (parameter.ContainsKey("DO"))
				{
					outStream.Calculated.DO = inStream.Calculated.DO * parameter["DO"];
				}

				if (parameter.ContainsKey("CO2"))
				{
					outStream.Calculated.CO2 = inStream.Calculated.CO2 * parameter["CO2"];
				}

				if (parameter.ContainsKey("CO3"))
				{
					outStream.Calculated.CO3 = inStream.Calculated.CO3 * parameter["CO3"];
				}

				yield return outStream;
			}
		}

		/// <summary>
		/// Mixes the specified mix pressure.
		/// </summary>
		/// <param name="mixPressure">The mix pressure.</param>
		/// <param name="streamsToMix">The streams to mix.</param>
		/// <returns>Streams.Stream.</returns>
		/// <exception cref="System.ArgumentNullException">streamsToMix</exception>
		/// <exception cref="System.ArgumentException">
		/// </exception>
		protected static Stream Mix(Pressure mixPressure, params Stream[] streamsToMix)
		{
			// The mix pressure must lie strictly between 0 and 3200 psia, or the mix is rejected.
			if (mixPressure[Pressure.Subunit.pound_per_square_inch_a] <= 0 || mixPressure[Pressure.Subunit.pound_per_square_inch_a] >= 3200)
				throw new ArgumentException(Resources.ErrorStrings.InvalidMixPressure, "mixPressure");
			if (streamsToMix == null)
				throw new ArgumentNullException("streamsToMix");
			if (streamsToMix.Count() < MIN_MIX_STREAMS)
				throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ErrorStrings.MinimumInputStreamCount, MIN_MIX_STREAMS), "streamsToMix");

			Stream mixedStream = MixMasses(streamsToMix);

			// The outlet state comes from the mixed enthalpy at the mix pressure, so flashing on
			// mixing is handled by the steam table.
			Steam97 steam97 = new Steam97(mixPressure, mixedStream.SpecificEnthalpy);
			Helpers.StreamExt.Initialize(mixedStream, steam97);

			return mixedStream;
		}

		/// <summary>
		/// Mixes the specified streams to mix.
		/// </summary>
		/// <param name="streamsToMix">The streams to mix.</param>
		/// <returns>Streams.Stream.</returns>
		protected internal static Stream Mix(List<Stream> streamsToMix)
		{
			// The streams are mixed at the lowest inlet pressure.
			return Mix(streamsToMix.Select(s => s.Pressure).Min(), streamsToMix.ToArray());
		}

		/// <summary>
		/// Adjusts the energy.
		/// </summary>
		/// <param name="inlet">The inlet.</param>
		/// <param name="energyAdjust">The energy adjust.</param>
		/// <param name="messages">The messages.</param>
		/// <returns>Streams.Stream.</returns>
		/// <exception cref="System.ArgumentNullException">inlet</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">energyAdjust</exception>
		protected static Stream AdjustEnergy(Stream inlet, double energyAdjust, List<Message> messages)
		{
			if (inlet == null)
				throw new ArgumentNullException("inlet");

			// An adjustment of -1 or below would give zero or negative heat; -0.2 means 80% of the
			// inlet heat.
			if (energyAdjust <= -1d)
				throw new ArgumentOutOfRangeException("energyAdjust");

			// When the enthalpy is zero, it is taken as unset and recalculated from pressure,
			// temperature and vapor fraction.
			if (inlet.SpecificEnthalpy[SpecificEnthalpy.Subunit.joule_per_kilogram] == 0)
				inlet.SpecificEnthalpy = EnergyHelper.CalculateSpecificEnthalpy(inlet.Pressure, inlet.Temperature, inlet.VaporFraction);
			// adjust the energy
			SpecificEnthalpy adjustment = inlet.HeatRate() * (1d + energyAdjust) / inlet.MassRate;
			Stream outlet = inlet.DeepClone();
			try
			{
				Steam97 newSteam = new Steam97(inlet.Pressure, adjustment);
				Helpers.StreamExt.Initialize(outlet, newSteam);
			}
			catch (GalroRiaException nse)
			{
				// normal minimum temperature of 4C will throw an exception, if so then take the minimum temperature
				if (energyAdjust < 0)
				{
					SpecificEnthalpy minTempEnergy = (new Steam97(inlet.Pressure, MIN_TEMP_FOR_ADJUST_ENERGY)).Enthalpy;
					Steam97 newSteam = new Steam97(inlet.Pressure, minTempEnergy);
					Helpers.StreamExt.Initialize(outlet, newSteam);
					messages.Add(new Message(MessageType.Warn, Resources.ErrorStrings.WarnAdjustEnergyChanged));
				}
				else // otherwise send along the exception
					throw nse;
			}

			return outlet;
		}

		/// <summary>
		/// Flashes the specified inlet.
		/// </summary>
		/// <param name="feedStream">The inlet.</param>
		/// <param name="flashPressure">The flashPressure.</param>
		/// <param name="flashQuality">The flash Quality.</param>
		/// <param name="cycles">The cycles.</param>
		/// <param name="limitFlashOnExcessEnergy">if set to <c>true</c> [limit flash on excess energy].</param>
		/// <returns>Streams.</returns>
		/// <exception cref="System.ArgumentNullException">feedStream</exception>
		protected static FlashResult Flash(Stream feedStream, Pressure flashPressure, double flashQuality = 1d, double cycles = Double.NaN, bool limitFlashOnExcessEnergy = false)
		{
			if (feedStream == null)
				throw new ArgumentNullException("feedStream");

			bool flashLimitedByMass = false;
			bool steamTempLimited = false;

			Steam97 flashLiquidSteam = new Steam97(flashPressure, 1d);
			Steam97 flashGaswteam = new Steam97(flashPressure, 0d);

			MassRate flashMassRate;
			if (Double.IsNaN(cycles) == false)
			{
				flashMassRate = feedStream.MassRate / cycles;
			}
			else
			{
				// Energy balance: flash mass = (Q_feed - m_feed * h_liquid) / (h_vapor -
				// h_liquid). For example, 10 kg/s at 500 kJ/kg with h_liquid 400 and h_vapor 2700
				// gives (5000 - 4000) / 2300, about 0.43 kg/s of vapor.
				flashMassRate = ((feedStream.HeatRate() - (feedStream.MassRate * flashLiquidSteam.Enthalpy)) / (flashGaswteam.Enthalpy - flashLiquidSteam.Enthalpy));
			}
			MassRate liquidMassRate = feedStream.MassRate - flashMassRate;

			// The liquid only exceeds the feed when the flash mass is negative, which means the
			// feed has less energy than saturated liquid; a token flash of 1e-5 of the feed, or a
			// token liquid when limitFlashOnExcessEnergy is set, keeps both outlets non-zero.
			if (liquidMassRate > feedStream.MassRate)
			{
				flashLimitedByMass = true;
				if (limitFlashOnExcessEnergy == true)
				{
					liquidMassRate = feedStream.MassRate * MIN_FLASH_LIQUID_MASSRATE_FACTOR;
					flashMassRate = feedStream.MassRate - liquidMassRate;
				}
				else
				{
					flashMassRate = feedStream.MassRate * MIN_FLASH_LIQUID_MASSRATE_FACTOR;
					liquidMassRate = feedStream.MassRate - flashMassRate;
				}
			}

			// A negative liquid means the feed carries more energy than saturated vapor; the
			// liquid is pinned at 1e-20 kg/s and the vapor enthalpy is recomputed from the
			// remaining heat, so it ends up superheated at the feed pressure.
			if (liquidMassRate < MassRate.Zero)
			{
				steamTempLimited = true;
				liquidMassRate = MIN_FLASH_STEAM_MASSRATE;
				flashMassRate = feedStream.MassRate - liquidMassRate;
				var steamSpecificEnthalpy = (feedStream.HeatRate() - (liquidMassRate * flashLiquidSteam.Enthalpy)) / flashMassRate;
				flashGaswteam = new Steam97(feedStream.Pressure, steamSpecificEnthalpy);
			}

			// H is left out of the species list here because CalculateTotalCarbonateAndH sets
			// hydrogen on both outlets after the split.
			List<ISpecies> species = new List<ISpecies>(feedStream.Conventional.AllSpecies.Where(s => s.ShortName != "H")); //H needs to be handled seperately
			species.AddRange(feedStream.Nonconventional.AllSpecies);
			// The flash rate is passed in the liquidMassFlow position and the liquid rate in the
			// flashMassFlow position, so each factor pair is returned in the order of the outlets
			// given to ComponentSplitter: vapor first, liquid second.
			var parameter = GetSpeciesMassFractionsFactor(flashMassRate, liquidMassRate, flashPressure, species.ToArray());

			// The split result is a lazy iterator, so each ElementAt call re-runs the split and
			// returns a new stream; only the two streams held below are changed afterwards.
			var outStreams = ComponentSplitter(feedStream, new[] { flashMassRate / feedStream.MassRate, liquidMassRate / feedStream.MassRate }, parameter);

			Stream flashStream = outStreams.ElementAt(0);
			Stream liquidStream = outStreams.ElementAt(1);

			Helpers.StreamExt.Initialize(liquidStream, flashLiquidSteam);
			// pH and M alkalinity are zeroed on both outlets so that values copied from the feed
			// are not carried over.
			liquidStream.pH = 0.0;
			liquidStream.Calculated.MAlkalinity = MAlkalinity.Zero;

			Helpers.StreamExt.Initialize(flashStream, flashGaswteam);
			flashStream.pH = 0.0;
			flashStream.Calculated.MAlkalinity = MAlkalinity.Zero;

			//
			// put back CO2 and total carbonate changes
			//
			CalculateTotalCarbonateAndH(feedStream, flashStream, liquidStream);
			CalculateOxygenSaturation(feedStream, flashStream, liquidStream);

			// the following blended modification here allows viscosity simulation reasonable estimates
			if (flashLimitedByMass == true)
			{
				// if there is to little heat, then the mass distribution doesnt work, so we'll treat as though only the liquid exisits
				flashStream.SpecificEnthalpy = ((((feedStream.HeatRate() - liquidStream.HeatRate()) / flashStream.MassRate)));
			}
			else if ((flashQuality != 1d) | steamTempLimited)
			{
				double flashFactor = MIN_FLASH_LIQUID_MASSRATE_FACTOR;
				if (steamTempLimited == false)
				{
					MassRate adjustedFlashMass = liquidStream.MassRate / flashQuality;
					// For a quality q below 1, the vapor mass that goes with the current liquid is
					// liquid / q, and (1 - q) of that mass is moved back to the liquid. For
					// example, with liquid 9, q 0.9 and vapor 1, the result is 0.1 * 10 / 1 = 1.0,
					// which is capped at 0.99999.
					flashFactor = ((1d - flashQuality) * adjustedFlashMass) / flashStream.MassRate;
					if (flashFactor >= 1d)
					{
						flashLimitedByMass = true;
						flashFactor = 0.99999;
					}
				}

				// Split needs every fraction greater than zero, so the flash factor must stay
				// inside (0, 1); the first part is mixed back into the liquid at the flash
				// pressure.
				var splits = Split(flashStream, flashFactor, 1d - flashFactor);
				flashStream = splits.ElementAt(1);
				liquidStream = Mix(flashPressure, liquidStream, splits.ElementAt(0));
			}

			return new FlashResult(liquidStream, flashStream, flashLimitedByMass, steamTempLimited);
		}

		/// <summary>
		/// Gets the species mass fractions factor.
		/// </summary>
		/// <param name="liquidMassFlow">The liquid mass flow.</param>
		/// <param name="flashMassFlow">The flash mass flow.</param>
		/// <param name="flashPressure">The flash pressure.</param>
		/// <param name="speciesCollection">The species collection.</param>
		/// <returns>Dictionary&lt;System.String, System.Double[]&gt;.</returns>
		private static Dictionary<string, double[]> GetSpeciesMassFractionsFactor(MassRate liquidMassFlow, MassRate flashMassFlow, Pressure flashPressure, params ISpecies[] speciesCollection)
		{
			Dictionary<string, double[]> massFractionFactors = new Dictionary<string, double[]>();

			//species concentration can be below detection limit
			foreach (ISpecies species in speciesCollection)
			{
				// Species at zero concentration get no factor and are multiplied by the parameter
				// map as the splitter defines. H is always included so that it keeps a factor
				// pair.
				if (species[0] > 0d || species.ShortName == "H")
				{
					switch (species.Type)
					{
						case Bratero.Modeling.Species.SpeciesType.Volatile:
							massFractionFactors.Add(species.ShortName, GetVolatileMassFractionFactor(liquidMassFlow, flashMassFlow, flashPressure, species.ShortName));
							break;
						default:
							// Non-volatile species stay entirely in the first outlet position.
							massFractionFactors.Add(species.ShortName, new[] { 1d, 0d });
							break;
					}
				}
			}
			return massFractionFactors;
		}

		/// <summary>
		/// Gets the volatile mass fraction factor.
		/// </summary>
		/// <param name="liquidMassFlow">The liquid mass flow.</param>
		/// <param name="flashMassFlow">The flash mass flow.</param>
		/// <param name="flashPressure">The flash pressure.</param>
		/// <param name="speciesName">Name of the species.</param>
		/// <returns>System.Double[].</returns>
		private static double[] GetVolatileMassFractionFactor(MassRate liquidMassFlow, MassRate flashMassFlow, Pressure flashPressure, string speciesName)
		{
			var vlRatio = VtoLCalculator.CalculateVLRatio(speciesName, flashPressure, true);

			// The liquid share is L / (V * K + L), where K is the vapor-to-liquid ratio. For
			// example, L 9, V 1 and K 9 give 9 / 18 = 0.5, so each outlet takes half of the
			// species mass.
			var liquidPercentageOfStream = liquidMassFlow / ((flashMassFlow * vlRatio) + liquidMassFlow);

			var factor = 1 - liquidPercentageOfStream;
			return new double[] { liquidPercentageOfStream, factor };
		}

		/// <summary>
		/// Calculates the oxygen saturation.
		/// </summary>
		/// <param name="feedStream">The inlet.</param>
		/// <param name="liquidStream">The liquid outlet.</param>
		/// <param name="flashStream">The gas outlet.</param>
		private static void CalculateOxygenSaturation(Stream feedStream, Stream liquidStream, Stream flashStream)
		{
			if (feedStream.Calculated.DO[SpeciesSubunit.MassFraction] > 0d)
			{
				// At 100 C or below, saturation is taken from temperature; above that, it is taken
				// from pressure, using deaerator-style ppb steps.
				DissolvedOxygen outletDO = ((liquidStream.Temperature[Temperature.Subunit.Celsius] <= 100d) ? CalculateDO(liquidStream.Temperature) : CalculateDO(liquidStream.Pressure));
				// Vapor DO comes from the mass balance: the feed's DO mass minus the liquid's DO
				// mass, divided by the vapor rate.
				DissolvedOxygen vaporDO = (feedStream.Calculated.DO * (feedStream.MassRate / flashStream.MassRate)) - (outletDO * (liquidStream.MassRate / flashStream.MassRate));
				// With no vapor, or no oxygen left over for it, the liquid keeps the feed's DO and
				// the vapor is set to zero.
				if (flashStream.MassRate <= MassRate.Zero || vaporDO[0] == 0)
				{
					liquidStream.Calculated.DO = feedStream.Calculated.DO;
					flashStream.Calculated.DO = new DissolvedOxygen(0d, SpeciesSubunit.Percent);
				}
				else
				{
					liquidStream.Calculated.DO = outletDO;
					flashStream.Calculated.DO = vaporDO;
				}
			}
		}

		/// <summary>
		/// Calculates the d o.
		/// </summary>
		/// <param name="t">The temperature.</param>
		/// <returns>DissolvedOxygen.</returns>
		protected static DissolvedOxygen CalculateDO(Temperature t)
		{
			DissolvedOxygen result = DissolvedOxygen.Zero;
			var tc = t[Temperature.Subunit.Celsius];
			if (tc < 10d)
			{
				result = new DissolvedOxygen(11.2081, SpeciesSubunit.Ppm);
			}
			else
			{
				if (tc > 98.89)
				{
					result = new DissolvedOxygen(0.01, SpeciesSubunit.Ppm);
				}
				else
				{
					// A cubic fit in degrees C, used between 10 C and 98.89 C. Below 10 C the
					// value is held at the 10 C figure, and above 98.89 C it is held at 0.01 ppm.
					double tmp = 13.933 - (0.309163 * tc) + (0.00388625 * Math.Pow(tc, 2)) - (0.0000219163 * Math.Pow(tc, 3));
					result = new DissolvedOxygen(tmp, SpeciesSubunit.Ppm);
				}
			}
			return result;
		}

		/// <summary>
		/// Calculates the d o.
		/// </summary>
		/// <param name="p">The p.</param>
		/// <returns>DissolvedOxygen.</returns>
		protected static DissolvedOxygen CalculateDO(Pressure p)
		{
			DissolvedOxygen result = DissolvedOxygen.Zero;
			var pPsig = p[Pressure.Subunit.pound_per_square_inch_g];
			if (pPsig < 3d)
			{
				result = new DissolvedOxygen(20.0, SpeciesSubunit.Ppb);
			}
			else
			{
				if (pPsig >= 3 && pPsig <= 4.5)
				{
					result = new DissolvedOxygen(10.0, SpeciesSubunit.Ppb);
				}
				else
				{
					result = new DissolvedOxygen(7.0, SpeciesSubunit.Ppb);
				}
			}
			return result;
		}

		/// <summary>
		/// Calculates the total carbon dioxide.
		/// </summary>
		/// <param name="feedStream">The inlet.</param>
		/// <param name="liquidStream">The liquid outlet.</param>
		/// <param name="flashStream">The gas outlet.</param>
		private static void CalculateTotalCarbonateAndH(Stream feedStream, Stream liquidStream, Stream flashStream)
		{
			// When there is no carbonate and no hydrogen, small non-zero values are placed in the
			// liquid, which avoids zeros in later speciation.
			if (feedStream.Conventional.TotalCO3 == TotalCarbonate.Zero && feedStream.Conventional.H == Hydrogen.Zero)
			{
				var subunit = SpeciesSubunit.MassFraction;
				liquidStream.Conventional.H = new Hydrogen(1e-15, subunit);
				liquidStream.Conventional.TotalCO3 = new TotalCarbonate(1e-10, subunit);
			}
			else
			{
				var remainderFactor = GetVolatileMassFractionFactor(liquidStream.MassRate, flashStream.MassRate, flashStream.Pressure, "CO2");

				CarbonDioxide co2 = (CarbonDioxide)feedStream.Conventional.TotalCO3;
				var liquidFractionMassFlow = feedStream.MassRate / liquidStream.MassRate;
				var flashFractionMassFlow = feedStream.MassRate / flashStream.MassRate;

				liquidStream.Calculated.CO2 = co2 * remainderFactor[0] * liquidFractionMassFlow;
				flashStream.Calculated.CO2 = co2 * remainderFactor[1] * flashFractionMassFlow;

				flashStream.Conventional.TotalCO3 = (TotalCarbonate)flashStream.Calculated.CO2;
				// The carbonate that leaves as CO2 in the vapor is taken out of the liquid, scaled
				// by the ratio of the two mass rates so that the balance holds on a mass basis.
				liquidStream.Conventional.TotalCO3 -= flashStream.Conventional.TotalCO3 * (liquidFractionMassFlow / flashFractionMassFlow);
				// Hydrogen changes by the same amount as the total carbonate change, which keeps
				// the two in balance.
				liquidStream.Conventional.H = feedStream.Conventional.H + (Hydrogen)(liquidStream.Conventional.TotalCO3 - feedStream.Conventional.TotalCO3);
				flashStream.Conventional.H = feedStream.Conventional.H + (Hydrogen)(flashStream.Conventional.TotalCO3 - feedStream.Conventional.TotalCO3);
			}
		}

		/// <summary>
		/// Validates split arguments
		/// </summary>
		/// <param name="inStream">The input stream.</param>
		/// <param name="massFractions">The mass fractions.</param>
		/// <exception cref="ArgumentNullException">inStream</exception>
		/// <exception cref="ArgumentException">
		/// massFractions
		/// or
		/// massFractions
		/// or
		/// massFractions
		/// </exception>
		private static void SplitArgumentValidation(Stream inStream, params double[] massFractions)
		{
			if (inStream == null)
				throw new ArgumentNullException("inStream");

			if (massFractions.Length < 2)
				throw new ArgumentException(Resources.ErrorStrings.MinimumOutputStreamCount, "massFractions");

			// Fractions must be greater than zero and add to 1 within 1e-6; a zero-flow outlet
			// cannot be requested.
			if (massFractions.Any(f => f <= 0d))
				throw new ArgumentException(string.Format(Resources.ErrorStrings.ZeroOrNegativeValue, "Fraction"), "massFractions");

			if (Math.Abs(1d - massFractions.Sum()) > CALCULATION_TOLERANCE)
				throw new ArgumentException(Resources.ErrorStrings.InvalidMassFractionTotal, "massFractions");
		}

		/// <summary>
		/// Splits the specified in stream.
		/// </summary>
		/// <param name="inStream">The input stream.</param>
		/// <param name="massFlowFraction">The mass fraction.</param>
		/// <returns>Streams.Stream.</returns>
		private static Stream Split(Stream inStream, double massFlowFraction)
		{
			Stream outStream = inStream.DeepClone();
			outStream.MassRate = inStream.MassRate * massFlowFraction;
			// The volume rate is recomputed from the cloned density, and the specific enthalpy is
			// kept, so splitting changes only flow.
			outStream.VolumeRate = outStream.MassRate / outStream.Calculated.Density;
			outStream.SpecificEnthalpy = inStream.SpecificEnthalpy;
			return outStream;
		}

		/// <summary>
		/// Validates the component splitter argument.
		/// </summary>
		/// <param name="inStream">The input stream.</param>
		/// <param name="massFlowFractions">The mass flow fractions.</param>
		/// <param name="speciesMassFlowFractions">The species mass flow fractions.</param>
		/// <exception cref="ArgumentNullException">speciesMassFlowFractions</exception>
		/// <exception cref="ArgumentException">
		/// speciesMassFlowFractions
		/// or
		/// speciesMassFlowFractions
		/// or
		/// massFlowFractions
		/// </exception>
		private static void ComponentSplitterArgumentValidation(Stream inStream, double[] massFlowFractions, Dictionary<string, double[]> speciesMassFlowFractions)
		{
			SplitArgumentValidation(inStream, massFlowFractions);

			if (speciesMassFlowFractions == null)
				throw new ArgumentNullException("speciesMassFlowFractions");

			var outgoingStreamCount = massFlowFractions.Count();
			// Each species needs one factor per outlet. Only H may be negative, because the
			// hydrogen balance can go below zero.
			var invalidSpecies = speciesMassFlowFractions.FirstOrDefault(s => s.Value.Count() != outgoingStreamCount);
			if (invalidSpecies.Key != null)
				throw new ArgumentException(String.Format(Resources.ErrorStrings.InvalidSpeciesMassFlowFractionCount, invalidSpecies.Key, invalidSpecies.Value.Count(), outgoingStreamCount), "speciesMassFlowFractions");

			invalidSpecies = speciesMassFlowFractions.FirstOrDefault(s => s.Key != "H" && (s.Value.Where(c => c < 0).Count()) > 0);
			if (invalidSpecies.Key != null)
				throw new ArgumentException(String.Format(Resources.ErrorStrings.InvalidSpeciesMassFlowFractionValue, invalidSpecies.Key), "speciesMassFlowFractions");

			invalidSpecies = speciesMassFlowFractions.FirstOrDefault(s => Math.Abs(1d - s.Value.Sum()) > CALCULATION_TOLERANCE);
			if (invalidSpecies.Key != null)
				throw new ArgumentException(String.Format(Resources.ErrorStrings.InvalidSpeciesMassFlowFractionTotal, invalidSpecies.Key), "massFlowFractions");
		}

		/// <summary>
		/// Mixes the masses.
		/// </summary>
		/// <param name="streamsToMix">The streams to mix.</param>
		/// <returns>Streams.Stream.</returns>
		private static Stream MixMasses(IEnumerable<Stream> streamsToMix)
		{
			Stream mixedStream = new Stream();

			mixedStream.MassRate = streamsToMix.Aggregate(MassRate.Zero, (MassRate prev, Stream st) => prev + st.MassRate);
			// The mixed enthalpy is total heat divided by total mass, which is undefined when all
			// inlet masses are zero.
			mixedStream.SpecificEnthalpy = streamsToMix.Aggregate(Power.Zero, (Power prev, Stream st) => prev + st.HeatRate()) / mixedStream.MassRate;
			// Concentrations are averaged by mass; for example, 1 kg/s at 10 and 3 kg/s at 2 give
			// 4.
			mixedStream.Conventional = streamsToMix.Select(st => (st.MassRate / mixedStream.MassRate) * st.Conventional).Sum();
			mixedStream.Nonconventional = streamsToMix.Select(st => (st.MassRate / mixedStream.MassRate) * st.Nonconventional).Sum();

			mixedStream.Calculated = mixedStream.Calculated.DeepClone(mixedStream.Conventional, mixedStream.Nonconventional);

			mixedStream.Calculated.DO = streamsToMix.Aggregate(DissolvedOxygen.Zero, (DissolvedOxygen prev, Stream st) => prev + st.Calculated.DO * (st.MassRate / mixedStream.MassRate));
			mixedStream.Calculated.CO2 = streamsToMix.Aggregate(CarbonDioxide.Zero, (CarbonDioxide prev, Stream st) => prev + st.Calculated.CO2 * (st.MassRate / mixedStream.MassRate));
			mixedStream.Calculated.CO3 = streamsToMix.Aggregate(Carbonate.Zero, (Carbonate prev, Stream st) => prev + st.Calculated.CO3 * (st.MassRate / mixedStream.MassRate));

			return mixedStream;
		}

		/// <summary>
		/// Mix Products with base stream
		/// </summary>
		/// <param name="baseStream">base stream</param>
		/// <param name="products">Products</param>
		/// <param name="productStreams">Product streams</param>
		/// <returns></returns>
		protected static Stream MixProducts(Stream baseStream, IEnumerable<Product> products, Dictionary<string, Stream> productStreams)
		{
			return MixProducts(baseStream, products, productStreams, baseStream.Id, baseStream.Pressure, baseStream.MassRate);
		}

		/// <summary>
		/// Mix products with base stream
		/// </summary>
		/// <param name="baseStream">base stream</param>
		/// <param name="products">Products</param>
		/// <param name="productStreams">Product streams</param>
		/// <param name="productStreamId">Product stream id</param>
		/// <param name="mixPressure">mix pressure</param>
		/// <param name="dosageMixRate">Dosage mix rate</param>
		/// <returns></returns>
		protected static Stream MixProducts(Stream baseStream, IEnumerable<Product> products, Dictionary<string, Stream> productStreams, string productStreamId, Pressure mixPressure, MassRate dosageMixRate = default(MassRate))
		{
			if (products != null && products.Any() == true)
			{
				//
				// if there are external product additives available in the input to this block, add them to the get the resulting stream
				//
				List<Stream> streamsToMix = new List<Stream>();
				streamsToMix.Add(baseStream);

				// add external products
				foreach (Product pd in products)
				{
					// initialize for those externals that have been configured, but
					// which we wont have until runtime
					if (productStreams.ContainsKey(pd.Name) == false)
					{
						// A null entry marks a product that has not been built yet, so the stream
						// is created on first use.
						productStreams[pd.Name] = null;
					}

					// create the stream from the dosage when a dosage is set
					if (pd.Dosage != Dosage.Zero)
					{
						// A dosage needs a carrier mass rate. A default value means none was
						// given, so a real zero rate cannot be told apart from an unset one.
						if (dosageMixRate == default(MassRate))
						{
							throw new ArgumentNullException("dosageMixRate", Resources.ErrorStrings.MixProductNoDosage);
						}
						productStreams[pd.Name] = pd.GetStream(productStreamId, dosageMixRate, st => Helpers.StreamExt.Initialize(st, false));
					}
					//
					// if the stream hasnt been initialized then the stream mass rate will be Zero,
					// or if the mass rate has been change, then generate the new stream
					//
					else if (productStreams[pd.Name] == null || productStreams[pd.Name].MassRate != pd.MassRate)
					{
						productStreams[pd.Name] = pd.GetStream(productStreamId, st => Helpers.StreamExt.Initialize(st, false));
					}
					streamsToMix.Add(productStreams[pd.Name]);
				}

				// create a mixed stream that accounts for any additive products
				baseStream = Mix(mixPressure, streamsToMix.ToArray());
			}

			return baseStream;
		}
	}
}
