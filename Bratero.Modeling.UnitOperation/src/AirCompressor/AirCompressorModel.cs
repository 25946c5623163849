/*
 * Solves a multi-stage intercooled air compressor described by AirCompressorParameters and reports
 * per-stage and plant-wide results. Solve checks the stage list and fills missing stage pressures
 * and temperatures in stage order. It then derives whichever of air mass or volume flow is zero
 * from the first stage's inlet state, and sets the solved flag. Most result methods check that
 * flag. They delegate each value to the AirCompressorStage objects, which are changed in place
 * through the shared Parameters object.
 */
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.AirCompressor
{
    public class AirCompressorModel
    {
        /// <summary>
        /// Set only when Solve runs to completion, so guarded results never read stages whose
        /// missing pressures and temperatures have not been filled.
        /// </summary>
        bool mSolved;

        public AirCompressorParameters Parameters { get; private set; }

        /// <summary>
        /// Stores the parameters as given; nothing is checked or computed until Solve, so a null
        /// argument only fails there.
        /// </summary>
        public AirCompressorModel(AirCompressorParameters parameters)
        {
            Parameters = parameters;
            mSolved = false;
        }

        public void Solve()
        {
            if (Parameters == null)
            {
                throw new ArgumentNullException(Properties.Resources.Error_AirCompressorMissingParameters);
            }

            // Stages[0] is read further down, so an empty list is rejected here.
            if (Parameters.Stages.Count == 0)
            {
                throw new ArgumentOutOfRangeException(Properties.Resources.Error_AirCompressorMissingStages);
            }

            FixMissingParameters();

            // A zero mass flow counts as missing and is derived from the volume flow at stage 0's
            // inlet pressure and temperature; otherwise a zero volume flow is derived from the
            // mass flow, and if neither is zero both are kept as given.
            if (Parameters.AirMassFlow == MassRate.Zero)
            {
                Parameters.AirMassFlow = AirCompressorHelper.GetAirMassRate(Parameters.Stages[0].CompressorPressureIn, Parameters.Stages[0].CompressorTemperatureIn, Parameters.AirVolumeFlow);
            }
            else if (Parameters.AirVolumeFlow == VolumeRate.Zero)
            {
                Parameters.AirVolumeFlow = AirCompressorHelper.GetAirVolumeRate(Parameters.Stages[0].CompressorPressureIn, Parameters.Stages[0].CompressorTemperatureIn, Parameters.AirMassFlow);
            }

            mSolved = true;
        }

        #region Stage Calculations

        /// <summary>
        /// The mSolved check sits inside an iterator, so it runs when the sequence is first
        /// enumerated, not when UValues is called; the same holds for the four stage enumerations
        /// below, which yield one value per stage in list order.
        /// </summary>
        public IEnumerable<HeatTransferCoefficient> UValues()
        {
            if (!mSolved)
            {
                throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
            }

            foreach (AirCompressorStage stage in Parameters.Stages)
            {
                yield return stage.CalcHeatTransferCoefficient();
            }
        }

        public IEnumerable<double> CleanlinessFactors()
        {
            if (!mSolved)
            {
                throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
            }

            foreach (AirCompressorStage stage in Parameters.Stages)
            {
                yield return stage.CleanlinessFactor();
            }
        }

		public IEnumerable<Velocity> WaterVelocities()
		{
			if (!mSolved)
			{
				throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
			}

			foreach (AirCompressorStage stage in Parameters.Stages)
			{
				yield return stage.CalcWaterVelocity();
			}
		}

		public IEnumerable<Temperature> SkinTemperatures()
		{
			if (!mSolved)
			{
				throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
			}

			foreach (AirCompressorStage stage in Parameters.Stages)
			{
				yield return stage.CalcSkinTemperature();
			}
		}

		public IEnumerable<TemperatureInterval> ApproachTemperatures()
		{
			if (!mSolved)
			{
				throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
			}

			foreach (AirCompressorStage stage in Parameters.Stages)
			{
				yield return stage.ApproachTemperature();
			}
		}

		#endregion

		#region Overall Calculations

		/// <summary>
		/// Each stage's water rate follows from its own air-side duty and water temperature rise,
		/// and the rates are simply added.
		/// </summary>
		public VolumeRate TotalCoolingWaterFlow()
        {
            if (!mSolved)
            {
                throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
            }

            VolumeRate totalCoolingWater = VolumeRate.Zero;

            foreach (AirCompressorStage stage in Parameters.Stages)
            {
                totalCoolingWater += stage.CalcWaterVolumeRate();
            }

            return totalCoolingWater;
        }

        /// <summary>
        /// Heat rejected is the sum of each stage's air enthalpy drop across its intercooler, not
        /// the compression work.
        /// </summary>
        public Power TotalHeatRejected()
        {
            if (!mSolved)
            {
                throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
            }

            Power heatRejected = Power.Zero;

            foreach (AirCompressorStage stage in Parameters.Stages)
            {
                heatRejected += stage.HeatDutyAir();
            }

            return heatRejected;
        }

        /// <summary>
        /// Sums each stage's compressor power, which comes from the air enthalpy rise across the
        /// compressor at an outlet pressure recomputed from the stage temperatures.
        /// </summary>
        public Power TotalCompressorElectricalConsumption()
        {
            if (!mSolved)
            {
                throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
            }

            Power compressorConsumption = Power.Zero;

            foreach (AirCompressorStage stage in Parameters.Stages)
            {
                compressorConsumption += stage.CompressorElectricalConsumption();
            }

            return compressorConsumption;
        }

		/// <summary>
		/// Same sum as energy; each stage multiplies its power by timePeriod.
		/// </summary>
		public Energy TotalCompressorElectricalConsumption(Time timePeriod)
		{
			if (!mSolved)
			{
				throw new Exception(Properties.Resources.Error_AirCompressorNotSolved);
			}

            Energy compressorConsumption = Energy.Zero;

			foreach (AirCompressorStage stage in Parameters.Stages)
			{
                compressorConsumption += stage.CompressorElectricalConsumption(timePeriod);
			}

			return compressorConsumption;
		}

        /// <summary>
        /// Divides measured power by the air mass that passes in 3600 seconds, giving measured
        /// power per mass of air handled in an hour; it reads AirMassFlow as stored and does not
        /// check mSolved.
        /// </summary>
        public SpecificPower NormalizedEfficiency()
        {
            return Parameters.MeasuredPower / (Parameters.AirMassFlow * new Time(3600, Time.Subunit.second));
        }

        /// <summary>
        /// Ratio of computed to measured power, e.g. 90 kW computed against 100 kW measured gives
        /// 0.9; it throws before Solve through TotalCompressorElectricalConsumption.
        /// </summary>
        public double SystemEfficiency()
        {
            return TotalCompressorElectricalConsumption() / Parameters.MeasuredPower;
        }

        /// <summary>
        /// Cooling range divided by range plus approach: return 35 °C, supply 29 °C and wet bulb 24
        /// °C give 6 / 11 ≈ 0.55. Reads parameters directly and does not require Solve.
        /// </summary>
        public double CoolingTowerEfficiency()
        {
            return (Parameters.CoolingReturnTemp - Parameters.CoolingSupplyTemp) / (Parameters.CoolingReturnTemp - Parameters.AirWetBulb);
        }

        /// <summary>
        /// Supply minus wet bulb; with the numbers above this is 5 K.
        /// </summary>
        public TemperatureInterval CoolingTowerApproachTemperature()
        {
            return Parameters.CoolingSupplyTemp - Parameters.AirWetBulb;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Zero values count as missing. Pressures drive the choice: with temperatures complete,
        /// outlet pressures come from each stage's temperature rise; with both missing, an even
        /// per-stage pressure ratio is used. If only temperatures are missing, neither branch runs
        /// and the stages are left as given.
        /// </summary>
        private void FixMissingParameters()
        {
            bool missingTemp = Parameters.Stages.Any(s => s.CompressorTemperatureIn == Temperature.Zero || s.CompressorTemperatureOut == Temperature.Zero || s.IntercoolerAirTemperatureOut == Temperature.Zero);
            bool missingPressure = Parameters.Stages.Any(s => s.CompressorPressureIn == Pressure.Zero || s.CompressorPressureOut == Pressure.Zero || s.IntercoolerPressureOut == Pressure.Zero);

            if (missingPressure && !missingTemp)
            {
                // Stage 0's inlet pressure seeds the forward pass and no earlier stage can supply
                // it.
                if (Parameters.Stages[0].CompressorPressureIn == Pressure.Zero)
                {
                    throw new ArgumentException(Properties.Resources.Error_AirCompressorMissingInPressure);
                }

                FixMissingPressures();
            }
            else if (missingPressure && missingTemp)
            {
                // The overall ratio needs the first inlet and last outlet pressures, and the
                // temperature chain starts from stage 0's inlet temperature.
                if (Parameters.Stages[0].CompressorPressureIn == Pressure.Zero || Parameters.Stages[(Parameters.Stages.Count - 1)].IntercoolerPressureOut == Pressure.Zero
                    || Parameters.Stages[0].CompressorTemperatureIn == Temperature.Zero)
                {
                    throw new ArgumentException(Properties.Resources.Error_AirCompressorMissingTooManyTempPressure);
                }

                FixMissingPressuresAndTemps();
            }
        }

        /// <summary>
        /// Walks the stages in order so each stage's intercooler outlet pressure is copied into the
        /// next stage's inlet before that stage is visited. Values that are already non-zero are
        /// never overwritten.
        /// </summary>
        private void FixMissingPressures()
        {
            for (int i = 0; i < Parameters.Stages.Count; i++)
            {
                AirCompressorStage stage = Parameters.Stages[i];

                if (stage.CompressorPressureOut == Pressure.Zero)
                {
                    // Inverts the isentropic temperature relation, pOut =
                    // pIn·(Tout/Tin)^(k/(k−1)): with k = 1.4, 100 kPa at 300 K compressed to 400 K
                    // gives 100 × (4/3)^3.5 ≈ 274 kPa. The 0.001 scale applies only to the
                    // pressure used to solve the air state for k.
                    stage.CompressorPressureOut = AirCompressorHelper.CalcOutPressure(stage.CompressorPressureIn, stage.CompressorTemperatureIn, stage.CompressorTemperatureOut, 0.001);
                }

                if (stage.IntercoolerPressureOut == Pressure.Zero)
                {
                    // With no intercooler pressure given, no pressure drop across the intercooler
                    // is assumed.
                    stage.IntercoolerPressureOut = stage.CompressorPressureOut;
                }

                if (i != Parameters.Stages.Count - 1 && Parameters.Stages[i + 1].CompressorPressureIn == Pressure.Zero)
                {
                    Parameters.Stages[i + 1].CompressorPressureIn = stage.IntercoolerPressureOut;
                }
            }
        }

        /// <summary>
        /// Same forward pass as FixMissingPressures, but outlet pressures come from an even
        /// pressure split and outlet temperatures from the stage ratio, so each stage also seeds
        /// the next stage's inlet temperature.
        /// </summary>
        private void FixMissingPressuresAndTemps()
        {
            int numberOfStages = Parameters.Stages.Count;
            // The per-stage ratio is the Nth root of the overall ratio.
            // For example, 100 kPa to 800 kPa over 3 stages gives 2 per stage.
            double stageCompressionRatio = Math.Pow(Parameters.Stages[numberOfStages - 1].IntercoolerPressureOut / Parameters.Stages[0].CompressorPressureIn, 1 / (double)numberOfStages);

            for (int i = 0; i < Parameters.Stages.Count; i++)
            {
                AirCompressorStage stage = Parameters.Stages[i];

                //Assume even pressure split if out pressure is missing
                if (stage.CompressorPressureOut == Pressure.Zero)
                {
                    stage.CompressorPressureOut = stage.CompressorPressureIn * stageCompressionRatio;
                }

                if (stage.IntercoolerPressureOut == Pressure.Zero)
                {
                    stage.IntercoolerPressureOut = stage.CompressorPressureOut;
                }

                //Use in values to determine out (compressor and intercooler out are identical)
                if (stage.CompressorTemperatureOut == Temperature.Zero)
                {
                    // The even-split ratio is used here even for a stage whose pressures were
                    // given explicitly, and k is solved at the outlet pressure scaled by 0.001.
                    // With k = 1.4 and ratio 2, 300 K becomes 300 × 2^0.2857 ≈ 366 K
                    // isentropically; with polytropic efficiency 0.78 the exponent becomes 0.366,
                    // giving about 387 K.
                    stage.CompressorTemperatureOut = AirCompressorHelper.CalcOutTemperature(stage.CompressorPressureOut, stage.CompressorTemperatureIn, stageCompressionRatio,
                                                                                            .001, Parameters.ThermoProcess, Parameters.PolytropicEfficiency);
                }

                if (stage.IntercoolerAirTemperatureOut == Temperature.Zero)
                {
                    // Assumes ideal intercooling: the air is cooled back to the stage inlet temperature.
                    // Only an explicitly given intercooler temperature overrides this.
                    stage.IntercoolerAirTemperatureOut = stage.CompressorTemperatureIn;
                }

                //Give next stage in paramters matching in conditions
                if (i != numberOfStages - 1)
                {
                    if (Parameters.Stages[i + 1].CompressorPressureIn == Pressure.Zero)
                    {
                        Parameters.Stages[i + 1].CompressorPressureIn = stage.IntercoolerPressureOut;
                    }
                    if (Parameters.Stages[i + 1].CompressorTemperatureIn == Temperature.Zero)
                    {
                        Parameters.Stages[i + 1].CompressorTemperatureIn = stage.IntercoolerAirTemperatureOut;
                    }
                }
            }
        }

        #endregion  
    }
}
