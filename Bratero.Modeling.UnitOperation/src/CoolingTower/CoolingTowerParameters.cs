/*
 * Holds the inputs for a cooling-tower calculation and works out which supplied input drives the
 * mass balance. Each of the four public constructors takes one driving input: cycles of
 * concentration, evaporation factor, ambient temperature with humidity, or blowdown rate. Each
 * passes NaN or zero for the other drivers to a private constructor. That constructor stores every
 * value, looks up a return-water density from steam tables and sets Mode. pHAlkalinityCurve fits a
 * line through up to three pH and alkalinity points, and phSetpoint pairs a product name with a
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.CoolingTower
{
    public struct CoolingTowerParameters
	{
	    public string Id { get; private set; }
		public string MakeupStreamId { get; private set; }
        public string EvaporatedStreamId { get; private set; }
		public string BlowdownStreamId { get; private set; }
		public string SupplyStreamId { get; private set; }
		public string ReturnStreamId { get; private set; }
		public Volume SystemVolume { get; private set; }
		public VolumeRate RecirculationRate { get; private set; }
		public Temperature ReturnTemperature { get; private set; }
		public Density ReturnDensity { get; private set; }
		public Temperature BasinTemperature { get; private set; }
		public double CyclesOfConcentration { get; private set; }
		public Percentage EvaporationFactor { get; private set; }
		public Temperature AmbientTemperature { get; private set; }
		public Percentage AmbientHumidty { get; private set; }
		public VolumeRate BlowDownRate { get; private set; }
		public pHAlkalinityCurve pHAlkalinityCurve { get; private set; }
		public Chlorine FreeResidualChlorine { get; private set; }
		public phSetpoint Setpoint { get; private set; }

		internal CalculationMode Mode { get; private set; }

		/// <summary>
		/// Cycles form. Mode becomes BlowdownStream, or NotSet if the cycles passed are NaN.
		/// </summary>
		public CoolingTowerParameters(string unitOpId,
			string makeUpStreamId,
			string evaporatedStreamId,
			string blowdownStreamId,
			string supplyStreamId,
			string returnStreamId,
			Volume systemVolume,
			VolumeRate recirculationRate,
			Temperature returnTemperature,
			Temperature basinTemperature,
			pHAlkalinityCurve phAlkalinityCurve,
			Chlorine freeResidualChlorine,
			phSetpoint setpoint,
			double cyclesOfConcentration)
            : this(unitOpId,
				makeUpStreamId,
				evaporatedStreamId,
				blowdownStreamId,
				supplyStreamId,
				returnStreamId,
				systemVolume,
				recirculationRate,
				returnTemperature,
				basinTemperature,
				phAlkalinityCurve,
				freeResidualChlorine,
				setpoint,
				cyclesOfConcentration,
				Percentage.Zero,
				Temperature.Zero,
				Percentage.Zero,
				VolumeRate.Zero)
		{
		}

		/// <summary>
		/// Evaporation-factor form. A factor of exactly zero gives NotSet, because the other
		/// drivers arrive as NaN or zero.
		/// </summary>
		public CoolingTowerParameters(string unitOpId,
			string makeUpStreamId,
			string evaporatedStreamId,
			string blowdownStreamId,
			string supplyStreamId,
			string returnStreamId,
			Volume systemVolume,
			VolumeRate recirculationRate,
			Temperature returnTemperature,
			Temperature basinTemperature,
			pHAlkalinityCurve phAlkalinityCurve,
			Chlorine freeResidualChlorine,
			phSetpoint setpoint,
			Percentage evaporationFactor)
			: this(unitOpId,
				makeUpStreamId,
				evaporatedStreamId,
				blowdownStreamId,
				supplyStreamId,
				returnStreamId,
				systemVolume,
				recirculationRate,
				returnTemperature,
				basinTemperature,
				phAlkalinityCurve,
				freeResidualChlorine,
				setpoint,
				double.NaN,
				evaporationFactor,
				Temperature.Zero,
				Percentage.Zero,
				VolumeRate.Zero)
		{

		}

		/// <summary>
		/// Ambient form. EvaporationStream needs both values to be non-zero, so a zero temperature
		/// or humidity gives NotSet.
		/// </summary>
		public CoolingTowerParameters(string unitOpId,
			string makeUpStreamId,
			string evaporatedStreamId,
			string blowdownStreamId,
			string supplyStreamId,
			string returnStreamId,
			Volume systemVolume,
			VolumeRate recirculationRate,
			Temperature returnTemperature,
			Temperature basinTemperature,
			pHAlkalinityCurve phAlkalinityCurve,
			Chlorine freeResidualChlorine,
			phSetpoint setpoint,
			Temperature ambientTemperature,
			Percentage ambientHumidity)
			: this(unitOpId,
				makeUpStreamId,
				evaporatedStreamId,
				blowdownStreamId,
				supplyStreamId,
				returnStreamId,
				systemVolume,
				recirculationRate,
				returnTemperature,
				basinTemperature,
				phAlkalinityCurve,
				freeResidualChlorine,
				setpoint,
				double.NaN,
				Percentage.Zero,
				ambientTemperature,
				ambientHumidity,
				VolumeRate.Zero)
		{
		}

		/// <summary>
		/// Fixed-blowdown form; a zero rate gives NotSet.
		/// </summary>
		public CoolingTowerParameters(string unitOpId,
			string makeUpStreamId,
			string evaporatedStreamId,
			string blowdownStreamId,
			string supplyStreamId,
			string returnStreamId,
			Volume systemVolume,
			VolumeRate recirculationRate,
			Temperature returnTemperature,
			Temperature basinTemperature,
			pHAlkalinityCurve phAlkalinityCurve,
			Chlorine freeResidualChlorine,
			phSetpoint setpoint,
			VolumeRate blowDownRate)
			: this(unitOpId,
				makeUpStreamId,
				evaporatedStreamId,
				blowdownStreamId,
				supplyStreamId,
				returnStreamId,
				systemVolume,
				recirculationRate,
				returnTemperature,
				basinTemperature,
				phAlkalinityCurve,
				freeResidualChlorine,
				setpoint,
				double.NaN,
				Percentage.Zero,
				Temperature.Zero,
				Percentage.Zero,
				blowDownRate)
		{
		}

		private CoolingTowerParameters(string unitOpId,
			string makeUpStreamId,
			string evaporatedStreamId,
			string blowdownStreamId,
			string supplyStreamId,
			string returnStreamId,
			Volume systemVolume,
			VolumeRate recirculationRate,
			Temperature returnTemperature,
			Temperature basinTemperature,
			pHAlkalinityCurve phAlkalinityCurve,
			Chlorine freeResidualChlorine,
			phSetpoint setpoint,
			double cyclesOfConcentration,
			Percentage evaporationFactor,
			Temperature ambientTemperature,
			Percentage ambientHumidty,
			VolumeRate blowDownRate)
            : this()
		{
			Id = unitOpId;
			MakeupStreamId = makeUpStreamId;
            EvaporatedStreamId = evaporatedStreamId;
			BlowdownStreamId = blowdownStreamId;
			SupplyStreamId = supplyStreamId;
			ReturnStreamId = returnStreamId;
			SystemVolume = systemVolume;
			RecirculationRate = recirculationRate;
			ReturnTemperature = returnTemperature;
			BasinTemperature = basinTemperature;
			pHAlkalinityCurve = phAlkalinityCurve;
			FreeResidualChlorine = freeResidualChlorine;
			Setpoint = setpoint;
			CyclesOfConcentration = cyclesOfConcentration;
			EvaporationFactor = evaporationFactor;
			AmbientTemperature = ambientTemperature;
			AmbientHumidty = ambientHumidty;
			BlowDownRate = blowDownRate;

			// Steam-table state at standard pressure and the return temperature. ReturnDensity
			// below comes from its SpecificVolume through an explicit cast to Density.
			Steam97 steam = SteamHelper.GetSteamObject(
				Stream.STANDARD_PRESSURE,
				ReturnTemperature,
				0,
				false);

			ReturnDensity = (Density)steam.SpecificVolume;

			// Evaporation inputs are checked before blowdown inputs, so EvaporationStream wins if
			// both kinds are present; each public constructor supplies only one kind.
			if (EvaporationFactor != Percentage.Zero
				|| (AmbientHumidty != Percentage.Zero && AmbientTemperature != Temperature.Zero))
			{
				Mode = CalculationMode.EvaporationStream;
			}
			else if (!double.IsNaN(CyclesOfConcentration) || BlowDownRate != VolumeRate.Zero)
			{
				Mode = CalculationMode.BlowdownStream;
			}
			else
			{
				Mode = CalculationMode.NotSet;
			}
		}
	}

	/// <summary>
	/// Fits pH as a straight line in the base-10 logarithm of alkalinity, from at most three
	/// points. When any point is unusable, it takes a fixed slope and intercept instead.
	/// </summary>
	public struct pHAlkalinityCurve
	{
		public IEnumerable<pHAlkalinityPoint> Points { get; private set; }
		public double pHCurveSlope { get; private set; }
		public double phCurveIntercept { get; private set; }

		public pHAlkalinityCurve(IEnumerable<pHAlkalinityPoint> phAlkPoints)
			: this()
		{
			Points = phAlkPoints;

			// More than three points throws NotSupportedException. Points is enumerated several
			// times here, so a lazily built sequence is re-run on each pass.
			if (Points.Count() > 3)
				throw new NotSupportedException();

			// A NaN or zero pH, or a zero alkalinity, on any point switches to the fixed values
			// below; a zero alkalinity would otherwise reach Log10(0).
			if (Points.Any(point => double.IsNaN(point.pH) || point.pH == 0 || point.Alkalinity == MAlkalinity.Zero))
			{
				pHCurveSlope = 1.70504;
				phCurveIntercept = 4.44295;
			}
			else
			{
				double SumCaTimesMj = 0;
				double SumMj = 0;
				double SumCatimesMjTimesLnCa = 0;
				double Sumζ = 0;
				foreach (pHAlkalinityPoint point in Points)
				{
					// x is the base-10 log of Alkalinity[0] and y is the pH. SumCaTimesMj
					// accumulates x, SumMj accumulates y, SumCatimesMjTimesLnCa accumulates x·y
					// and Sumζ accumulates x².
					double lnCa = Math.Log10(point.Alkalinity[0]);
					double Mj = point.pH;
					SumMj += Mj;
					SumCaTimesMj += lnCa;
					SumCatimesMjTimesLnCa += lnCa * Mj;
					Sumζ += Math.Pow(lnCa, 2);
				}

				// The point count is taken from the supplied points in both formulas, so these are
				// a least-squares fit for however many points are given. A single point has no such
				// fit and keeps the line through the origin and that point.
				int pointCount = Math.Max(2, Points.Count());
				// Example: alkalinity 10 at pH 7 and alkalinity 100 at pH 8 give x = 1, 2, with Σx
				// = 3, Σy = 15, Σxy = 23 and Σx² = 5. The slope is (46 − 45)/(10 − 9) = 1 and the
				// intercept is (75 − 69)/1 = 6. If every point has the same alkalinity, the shared
				// denominator is zero and the double division yields infinity or NaN rather than
				// an exception.
				pHCurveSlope = (pointCount * SumCatimesMjTimesLnCa - SumCaTimesMj * SumMj) / (pointCount * Sumζ - SumCaTimesMj * SumCaTimesMj);
				phCurveIntercept = (SumMj * Sumζ - SumCaTimesMj * SumCatimesMjTimesLnCa) / (pointCount * Sumζ - SumCaTimesMj * SumCaTimesMj);
			}
		}
	}

	/// <summary>
	/// A plain pair of a product name and a value; unlike the other structs here, its setters are
	/// public.
	/// </summary>
	public struct phSetpoint
	{
		public string ProductName { get; set; }

		public double Value { get; set; }

		public phSetpoint(string productName, double value)
		{
			ProductName = productName;
			Value = value;
		}
	}
}
