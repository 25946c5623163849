/*
 * Models a boiler that flashes feed water, optionally mixed with products, into steam and blowdown
 * outlets, then derives fuel demand, energy loss and CO2 emission from an energy balance. Solve
 * must run before PostSolveProcess. Solve clears earlier results, stores the feed's mass rate and
 * specific enthalpy on the model, and gives the flash outputs the steam and blowdown ids.
 * PostSolveProcess later looks those ids up. BoilerParameters carries the inputs: each public
 * constructor takes a heating value either by mass or by volume and leaves the other at its
 * default, and that choice decides which fuel rate is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.Boiler
{
	public class BoilerModel : UnitModel
	{
		/// <summary>
		/// Scales the mixed stream's TotalCO3 before the flash, so a total of 100 enters the flash
		/// as 88.
		/// </summary>
		private const double CO3_TO_CO2_CONVERSION_EFFICIENCY = 0.88;

		private BoilerParameters Parameters { get; set; }
		/// <summary>
		/// Kept from the last Solve for the energy balance in PostSolveProcess; it is not exposed.
		/// </summary>
		private MassRate FeedWaterMassRate { get; set; }
		public MassRate CO2Emission { get; private set; }
		public Power EnergyLoss { get; private set; }
		public SpecificEnthalpy FeedWaterEnthalpy { get; private set; }
		public Power FuelNeeded { get; private set; }
		public MassRate FuelNeedByMassRate { get; private set; }
		public VolumeRate FuelNeededByVolumeRate { get; private set; }
		public Temperature SteamSaturatedTemperature { get; private set; }
		public TemperatureInterval SteamSuperheat { get; private set; }
		/// <summary>
		/// Copy of Parameters.Cycles from the last Solve; NaN after ClearOutput.
		/// </summary>
		public double Cycles { get; private set; }

		public BoilerModel(string unitOpId, BoilerParameters parameters, params Product[] products) 
			: base(unitOpId, products)
		{
			Parameters = parameters;
		}

		private BoilerModel(BoilerModel model) : base(model) { }

		/// <summary>
		/// Builds the copy through the base copy constructor, then carries over the parameters and
		/// every result, including the private feed-water rate that PostSolveProcess needs.
		/// </summary>
		protected internal override UnitModel DeepClone()
		{
			return new BoilerModel(this)
			{
				Parameters = Parameters,
				FeedWaterMassRate = FeedWaterMassRate,
				CO2Emission = CO2Emission,
				EnergyLoss = EnergyLoss,
				FeedWaterEnthalpy = FeedWaterEnthalpy,
				FuelNeeded = FuelNeeded,
				FuelNeedByMassRate = FuelNeedByMassRate,
				FuelNeededByVolumeRate = FuelNeededByVolumeRate,
				SteamSaturatedTemperature = SteamSaturatedTemperature,
				SteamSuperheat = SteamSuperheat,
				Cycles = Cycles
			};
		}

		/// <summary>
		/// Resets results to their defaults. Cycles becomes NaN, so an unsolved model cannot be
		/// mistaken for a computed zero.
		/// </summary>
		protected internal override void ClearOutput()
		{
			base.ClearOutput();
			CO2Emission = default(MassRate);
			EnergyLoss = default(Power);
			FeedWaterEnthalpy = default(SpecificEnthalpy);
			FuelNeedByMassRate = default(MassRate);
			FuelNeeded = default(Power);
			FuelNeededByVolumeRate = default(VolumeRate);
			SteamSaturatedTemperature = default(Temperature);
			SteamSuperheat = default(TemperatureInterval);
			Cycles = double.NaN;
		}

		protected internal override void PostSolveProcess(bool diagramSolved)
		{
			base.PostSolveProcess(diagramSolved);
			// Skips the balance when there are no outputs or either named outlet is missing,
			// leaving the fuel and emission results as they were.
			if (OutputStreams == null || !OutputStreams.Any(s => s.Id == Parameters.SteamId) || !OutputStreams.Any(s => s.Id == Parameters.BlowdownId))
				return;

			Stream steam = OutputStreams.FirstOrDefault(s => s.Id == Parameters.SteamId);
			Stream blowdown = OutputStreams.FirstOrDefault(s => s.Id == Parameters.BlowdownId);

			// Heat absorbed is steam energy plus blowdown energy minus feed energy, each a mass
			// rate times a specific enthalpy.
			Power inputPower = FeedWaterMassRate * FeedWaterEnthalpy;
			Power outputPower = steam.MassRate * steam.SpecificEnthalpy;
			Power blowdownPower = blowdown.MassRate * blowdown.SpecificEnthalpy;

			// Example: feed 10 kg/s at 400 kJ/kg gives 4000 kW, steam 9 kg/s at 2800 kJ/kg gives
			// 25200 kW, and blowdown 1 kg/s at 800 kJ/kg gives 800 kW. That leaves 22000 kW
			// absorbed, and at an efficiency ratio of 0.8 FuelNeeded is 27500 kW and EnergyLoss is
			// 5500 kW.
			FuelNeeded = (outputPower + blowdownPower - inputPower) / Parameters.BoilerEfficiency[Percentage.Subunit.ratio];
			EnergyLoss = FuelNeeded * (1 - Parameters.BoilerEfficiency[Percentage.Subunit.ratio]);

			// The mass heating value wins when both are set, so only one of the two fuel rates is
			// filled and the other stays at its default.
			if (Parameters.HeatingValueByMass != default(SpecificEnthalpy))
				FuelNeedByMassRate = FuelNeeded / Parameters.HeatingValueByMass;
			else if (Parameters.HeatingValueByVolume != default(EnergyDensity))
				FuelNeededByVolumeRate = FuelNeeded / Parameters.HeatingValueByVolume;

			// CO2 is reported only when an emission factor was given; the constructors' default
			// factor leaves it unset.
			if (Parameters.CO2EmissionFactor != default(EmissionFactor))
				CO2Emission = Parameters.CO2EmissionFactor * FuelNeeded;
		}

		protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			// Clears first so that a solve stopped by validation leaves no earlier results behind.
			ClearOutput();
			ValidateSolveInputs(this, targetStreamIds, inStreams, new[] { Parameters.BlowdownId, Parameters.SteamId }, 1, 1);
			List<Message> messages = new List<Message>();

			Stream feedWater = inStreams.First();
			// Adds a warning carrying the 0.0001 tolerance and the feed's actual VaporFraction
			// when IsSteam(0.0001) is true; solving still continues.
			if (feedWater.IsSteam(0.0001))
				messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.BoilerFeedVaporFractionWarning, 0.0001, feedWater.VaporFraction)));
			// Products are mixed into the feed when any are attached; otherwise a DeepClone of the
			// feed is scaled and flashed.
			Stream mixedStream = Products.Any() ? MixProducts(feedWater, Products, ProductStreams) : feedWater.DeepClone();
			mixedStream.Conventional.TotalCO3 *= CO3_TO_CO2_CONVERSION_EFFICIENCY;

			// Flashes at the set steam pressure, the steam quality as a ratio and the cycles
			// value. The vapor side becomes steam and the liquid side becomes blowdown.
			FlashResult flashResult = Flash(mixedStream, 
				Parameters.SteamPressure, 
				Parameters.SteamQuality[Percentage.Subunit.ratio], 
				Parameters.Cycles, 
				false);

			Stream steam = flashResult.Vapor;
			Stream blowdown = flashResult.Liquid;
			// These ids are how PostSolveProcess finds the two outlets.
			steam.Id = Parameters.SteamId;
			blowdown.Id = Parameters.BlowdownId;

			SteamSaturatedTemperature = steam.Temperature;
			// Negative when the requested steam temperature is below the flash temperature.
			SteamSuperheat = Parameters.SteamTemperature - SteamSaturatedTemperature;

			// Only fully vaporized steam is re-stated at the requested pressure and temperature. A
			// requested temperature below saturation only warns and keeps the flash state. Partial
			// vapor warns, and all-liquid steam gives no message.
			if (steam.VaporFraction == 1)
			{
				if (Parameters.SteamTemperature < SteamHelper.GetSaturationTemperature(steam.Pressure, steam.VaporFraction))
					messages.Add(new Message(MessageType.Warn, ErrorStrings.BoilerSteamTemperatureLessThanSaturation));
				else
				{
					Steam97 newSteam = new Steam97(Parameters.SteamPressure, Parameters.SteamTemperature);
					steam.Initialize(newSteam);
				}
			}
			else if(steam.VaporFraction > 0)
				messages.Add(new Message(MessageType.Warn, ErrorStrings.BoilerTemperaturePartialSteam));

			// Taken from the inlet feed, not the mixed stream, and stored for PostSolveProcess.
			FeedWaterEnthalpy = feedWater.SpecificEnthalpy;
			FeedWaterMassRate = feedWater.MassRate;
			Cycles = Parameters.Cycles;

			// Steam is listed first and blowdown second.
			OutputStreams = new[] { steam, blowdown}.ToList();
			Messages = messages;
		}
}

	/// <summary>
	/// Inputs for BoilerModel, set only through its constructors. The two public constructors
	/// differ only in the heating value type, and both forward to the private one with the unused
	/// heating value at its default.
	/// </summary>
	public struct BoilerParameters
	{
		public string BlowdownId { get; private set; }
		public string SteamId { get; private set; }
		public Pressure SteamPressure { get; private set; }
		public Percentage SteamQuality { get; private set; }
		public Temperature SteamTemperature { get; private set; }
		public double Cycles { get; private set; }
		public Percentage BoilerEfficiency { get; private set; }
		public EnergyDensity HeatingValueByVolume { get; private set; }
		public SpecificEnthalpy HeatingValueByMass { get; private set; }
		public EmissionFactor CO2EmissionFactor { get; private set; }

		public BoilerParameters(string blowdownId, string steamid, Pressure steamPressure, Percentage steamQuality, Temperature steamTemperature,
			double cycles, Percentage boilerEfficiency, EnergyDensity heatingValueByVolume, EmissionFactor co2EmissionFactor = new EmissionFactor()) :
			this(blowdownId, steamid, steamPressure, steamQuality, steamTemperature, cycles, boilerEfficiency, heatingValueByVolume, new SpecificEnthalpy(), co2EmissionFactor)
		{
		}

		public BoilerParameters(string blowdownId, string steamid, Pressure steamPressure, Percentage steamQuality, Temperature steamTemperature,
			double cycles, Percentage boilerEfficiency, SpecificEnthalpy heatingValueByMass, EmissionFactor co2EmissionFactor = new EmissionFactor()) :
			this(blowdownId, steamid, steamPressure, steamQuality, steamTemperature, cycles, boilerEfficiency, new EnergyDensity(), heatingValueByMass, co2EmissionFactor)
		{
		}

		private BoilerParameters(string blowdownId, string steamid, Pressure steamPressure, Percentage steamQuality, Temperature steamTemperature,
			double cycles, Percentage boilerEfficiency, EnergyDensity heatingValueByVolume,SpecificEnthalpy heatingValueByMass, EmissionFactor co2EmissionFactor) : this()
		{
			BlowdownId = blowdownId;
			SteamId = steamid;
			SteamPressure = steamPressure;
			SteamQuality = steamQuality;
			SteamTemperature = steamTemperature;
			Cycles = cycles;
			BoilerEfficiency = boilerEfficiency;
			HeatingValueByVolume = heatingValueByVolume;
			HeatingValueByMass = heatingValueByMass;
			CO2EmissionFactor = co2EmissionFactor;
		}
	}
}
