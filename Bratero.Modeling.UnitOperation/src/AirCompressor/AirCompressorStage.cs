/*
 * Models one compression stage and its water-cooled intercooler from stored pressures,
 * temperatures and tube geometry. Air-side duty comes from dry-air molar enthalpy differences
 * times the molar air flow. That duty feeds the heat flux, the overall coefficient and the
 * cleanliness factor. Through a water energy balance it also gives the cooling water mass rate,
 * volume rate, velocity and skin temperature. Water properties are fixed when the stage is built,
 * while AirFlowRate and HXCoolingDirection are set afterwards, as AirCompressorParameters does.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Thermodynamics;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.AirCompressor
{
    public class AirCompressorStage
    {
        /// <summary>
        /// Water properties at 1 MPa and the mean of the water inlet and outlet temperatures,
        /// computed once in the constructor; later changes to the water temperature properties do
        /// not update them.
        /// </summary>
        Steam97 WaterThermo;

        public Pressure CompressorPressureIn { get; set; }
        public Pressure CompressorPressureOut { get; set; }
        public Pressure IntercoolerPressureOut { get; set; }
        public Temperature CompressorTemperatureIn { get; set; }
        public Temperature CompressorTemperatureOut { get; set; }
        public Temperature IntercoolerAirTemperatureOut { get; set; }
        public Temperature WaterTemperatureIn { get; set; }
        public Temperature WaterTemperatureOut { get; set; }
        public Area HeatTransferArea { get; set; }
        public Area TubeArea { get; set; }

        public Tube TubeDefinition { get; set; }
        /// <summary>
        /// Neither constructor sets this; AirCompressorParameters copies the plant mass flow in,
        /// and every duty and power value scales with it.
        /// </summary>
        public MassRate AirFlowRate { get; set; }
        public HeatTransferCoefficient DesignUValue { get; set; }
        /// <summary>
        /// Also set by AirCompressorParameters; it selects the LMTD arrangement and which water
        /// temperature the skin and approach temperatures pair with.
        /// </summary>
        public CoolingDirection HXCoolingDirection { get; set; }
        public int NumberOfTubes { get; set; }
        public Length TubeLength { get; set; }
        public int NumberOfPasses { get; set; }

        public AirCompressorStage(Pressure compressorPressureIn, Pressure compressorPressureOut, Pressure intercoolerPressureOut,
                                  Temperature compressorTemperatureIn, Temperature compressorTemperatureOut, Temperature intercoolerAirTemperatureOut,
                                  Temperature waterTemperatureIn, Temperature waterTemperatureOut,
                                  Area heatTransferArea, Area tubeArea, HeatTransferCoefficient designUValue, int numberOfTubes, int numberOfPasses = 1)
        {
            CompressorPressureIn = compressorPressureIn;
            CompressorPressureOut = compressorPressureOut;
            IntercoolerPressureOut = intercoolerPressureOut;
            CompressorTemperatureIn = compressorTemperatureIn;
            CompressorTemperatureOut = compressorTemperatureOut;
            IntercoolerAirTemperatureOut = intercoolerAirTemperatureOut;
            WaterTemperatureIn = waterTemperatureIn;
            WaterTemperatureOut = waterTemperatureOut;
            HeatTransferArea = heatTransferArea;
            TubeArea = tubeArea;
            NumberOfTubes = numberOfTubes;
            DesignUValue = designUValue;
            NumberOfPasses = numberOfPasses;

            WaterThermo = new Steam97(new Pressure(1, Pressure.Subunit.megapascal), Temperature.Average([WaterTemperatureIn, WaterTemperatureOut]));
        }

        /// <summary>
        /// Derives the outer heat transfer area as tubes × length × outer circumference, e.g. 100
        /// tubes × 2 m × 0.05 m = 10 m², and takes the flow area of one tube as TubeArea.
        /// </summary>
        public AirCompressorStage(Pressure compressorPressureIn, Pressure compressorPressureOut, Pressure intercoolerPressureOut,
                                  Temperature compressorTemperatureIn, Temperature compressorTemperatureOut, Temperature intercoolerAirTemperatureOut,
                                  Temperature waterTemperatureIn, Temperature waterTemperatureOut,
                                  Tube tubeDefinition, int numberOfTubes, Length tubeLength, HeatTransferCoefficient designUValue, int numberOfPasses = 1)
            : this (compressorPressureIn, compressorPressureOut, intercoolerPressureOut, compressorTemperatureIn, compressorTemperatureOut, intercoolerAirTemperatureOut,
                    waterTemperatureIn, waterTemperatureOut,
                    numberOfTubes * tubeLength * tubeDefinition.OuterCircumference, tubeDefinition.FlowArea, designUValue, numberOfTubes, numberOfPasses)
        {
            TubeDefinition = tubeDefinition;
            TubeLength = tubeLength;
        }

        /// <summary>
        /// Overall coefficient U = Q / (A · LMTD) from operating data; CleanlinessFactor compares
        /// it with DesignUValue.
        /// </summary>
        public HeatTransferCoefficient CalcHeatTransferCoefficient()
        {
            return CalcHeatFlux() / LMTD();
        }

        public HeatFlux CalcHeatFlux()
        {
            return HeatDutyAir() / HeatTransferArea;
        }

        public TemperatureInterval LMTD()
        {
            TemperatureInterval approachTemp;

			// The approach temperature produced by HXHelper is discarded; ApproachTemperature
			// computes its own.
			return HXHelper.TemperatureCalculations(CompressorTemperatureOut, IntercoolerAirTemperatureOut, WaterTemperatureIn, WaterTemperatureOut, out approachTemp, HXCoolingDirection);
        }

        public Velocity CalcWaterVelocity()
        {
            // Volume rate over the combined flow area of all tubes, times the passes, since each
            // pass carries the full flow through a share of the tubes. Example: 0.01 m³/s over 100
            // tubes of 0.0005 m² gives 0.2 m/s, or 0.4 m/s with 2 passes.
            return new Velocity(CalcWaterVolumeRate()[VolumeRate.Subunit.cubic_meter_per_second] / (TubeArea[Area.Subunit.square_meter] * NumberOfTubes) * NumberOfPasses, Velocity.Subunit.meter_per_second);

		}

        public VolumeRate CalcWaterVolumeRate()
        {
            // Mass flow over density, with the density taken by casting WaterThermo's specific
            // volume.
            return CoolingWaterMassFlow() / (Density)WaterThermo.SpecificVolume;
		}

        public Temperature CalcSkinTemperature()
        {
            HeatTransferCoefficient designHTC = CalcHeatTransferCoefficient();
            Velocity waterVelocity = CalcWaterVelocity();
            // Water-side film coefficient taken as linear in velocity with the fixed factor 3.73.
            HeatTransferCoefficient waterHTC = new HeatTransferCoefficient(waterVelocity[Velocity.Subunit.meter_per_second] * 3.73, HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin);

            // The skin sits above the water by U·ΔT / h_water, where ΔT runs from the hot
            // compressor outlet air to the water at that end: water outlet for counter-current,
            // water inlet otherwise.
            if (HXCoolingDirection == CoolingDirection.CounterCurrent)
            {
                TemperatureInterval deltaSkinCooling = designHTC * (CompressorTemperatureOut - WaterTemperatureOut) / waterHTC;

                return WaterTemperatureOut + deltaSkinCooling;
            }
            else
            {
                TemperatureInterval deltaSkinCooling = designHTC * (CompressorTemperatureOut - WaterTemperatureIn) / waterHTC;

                return WaterTemperatureIn + deltaSkinCooling;
            }
		}

        public MassRate CoolingWaterMassFlow()
        {
            // Energy balance Q = ṁ·cp·ΔT solved for ṁ; equal water inlet and outlet temperatures
            // make the denominator zero.
            return HeatDutyAir() / (WaterThermo.HeatCapacity * (WaterTemperatureOut - WaterTemperatureIn));
        }

        public Power HeatDutyAir()
        {
            // Air enthalpy drop across the intercooler, from compressor outlet to intercooler
            // outlet, with the pressures used unscaled.
            return HeatDutyBase(CompressorPressureOut, IntercoolerPressureOut, CompressorTemperatureOut, IntercoolerAirTemperatureOut);
        }

		public Power CompressorElectricalConsumption()
		{
            // Both pressures are scaled by 0.001 before the state solve. The compressor outlet
            // state is passed first so the enthalpy rise across the compressor is positive.
            Pressure calculatedPressureOut = AirCompressorHelper.CalcOutPressure(CompressorPressureIn, CompressorTemperatureIn, CompressorTemperatureOut, 0.001);

            // The recomputed outlet pressure stands in for CompressorPressureOut, so the stored
            // outlet pressure does not affect this power.
            return HeatDutyBase(calculatedPressureOut, CompressorPressureIn, CompressorTemperatureOut, CompressorTemperatureIn, 0.001, 0.001);
		}

        public Energy CompressorElectricalConsumption(Time timePeriod)
        {
            return CompressorElectricalConsumption() * timePeriod;
        }

        public double CleanlinessFactor()
        {
            // Computed U over design U, e.g. 400 against 500 W/m²K gives 0.8.
            return CalcHeatTransferCoefficient() / DesignUValue;
        }

        public TemperatureInterval ApproachTemperature()
        {
            // Counter-current pairs cold air with cold water; co-current pairs cold air with warm
            // water.
            if (HXCoolingDirection == CoolingDirection.CounterCurrent)
            {
                return IntercoolerAirTemperatureOut - WaterTemperatureIn;
            }
            else
            {
                return IntercoolerAirTemperatureOut - WaterTemperatureOut;
            }
        }

		public TemperatureInterval DeltaCooling()
		{
			return WaterTemperatureOut - WaterTemperatureIn;
		}

        /// <summary>
        /// Air temperature drop across the intercooler; DeltaCooling above is the matching water
        /// temperature rise.
        /// </summary>
        public TemperatureInterval DeltaProcess()
        {
            return CompressorTemperatureOut - IntercoolerAirTemperatureOut;
        }

		#region Private Calculation Methods

		/// <summary>
		/// The enthalpy difference is the inlet state minus the outlet state given by the
		/// parameters, with each pressure multiplied by its scale.
		/// </summary>
		private Power HeatDutyBase(Pressure inPressure, Pressure outPressure, Temperature inTemp, Temperature outTemp, double airPressureInScale = 1D, double airPressureOutScale = 1D)
		{
            //Calculate the enthalpy from pressure and temperature
            DryAirState compressorOutState = DryAirEquationOfState.SolveState(inPressure * airPressureInScale, inTemp);
            DryAirState intercoolerOutState = DryAirEquationOfState.SolveState(outPressure * airPressureOutScale, outTemp);

            // Mass flow over molar mass gives mol/s, and times the molar enthalpy difference gives
            // watts. Example: 1 kg/s over 0.029 kg/mol is about 34.5 mol/s; with a 2000 J/mol drop
            // that is about 69 kW.
            return new Power(AirFlowRate[MassRate.Subunit.kilogram_per_second] / MolarMass.DryAir[MolarMass.Subunit.kilogram_per_mole]
                * (compressorOutState.Enthalpy - intercoolerOutState.Enthalpy)[MolarEnthalpy.Subunit.joule_per_moles], Power.Subunit.watt);
        }

        #endregion
    }
}
