using System.Collections.Generic;
using System.Linq;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Chiller;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// Rates a centrifugal chiller from compressor electrical input and chilled-water cooling, and
	/// heats one process stream by the cooling load scaled by ChillerCoolingLoad.
	/// </summary>
	public class CentrifugalChillerModel : UnitModel
	{
		PowerEfficiency ChillerCoolingLoad { get; set; }
		Temperature ChilledWaterInlet { get; set; }
		Temperature ChilledWaterOutlet { get; set; }
		ElectricPotentialDifference CompressorVoltage { get; set; }
		ElectricCurrent CompressorCurrent { get; set; }
		PowerEfficiency Design { get; set; }
		public Power CompressorPower { get; private set; }
		public Power CoolingLoad { get; private set; }
		public PowerEfficiency ChillerPerformance { get; private set; }
		public Percentage EnergyLoss { get; private set; }
		VolumeRate ChilledWaterRate { get; set; }

		public CentrifugalChillerModel(string id, 
			PowerEfficiency chillerCoolingLoad, 
			Temperature chilledWaterInlet, 
			Temperature chilledWaterOutlet, 
			ElectricPotentialDifference compressorVoltage, 
			ElectricCurrent compressorCurrent, 
			PowerEfficiency design, 
			VolumeRate chilledWaterRate, 
			params Product[] products)
			: base(id, products)
		{
			this.ChilledWaterInlet = chilledWaterInlet;
			this.ChilledWaterOutlet = chilledWaterOutlet;
			this.ChilledWaterRate = chilledWaterRate;
			this.ChillerCoolingLoad = chillerCoolingLoad;
			this.CompressorCurrent = compressorCurrent;
			this.CompressorVoltage = compressorVoltage;
			this.Design = design;
		}

		/// <summary>
		/// Only the base state is copied here; DeepClone fills in every chiller property through
		/// its object initializer.
		/// </summary>
		private CentrifugalChillerModel(CentrifugalChillerModel model)
			: base(model)
		{

		}

		protected internal override UnitModel DeepClone()
		{
			return new CentrifugalChillerModel(this)
			{
				ChilledWaterInlet = this.ChilledWaterInlet,
				ChilledWaterOutlet = this.ChilledWaterOutlet,
				ChilledWaterRate = this.ChilledWaterRate,
				ChillerCoolingLoad = this.ChillerCoolingLoad,
				ChillerPerformance = this.ChillerPerformance,
				CompressorCurrent = this.CompressorCurrent,
				CompressorPower = this.CompressorPower,
				CompressorVoltage = this.CompressorVoltage,
				CoolingLoad = this.CoolingLoad,
				Design = this.Design,
				EnergyLoss = this.EnergyLoss
			};
		}

		protected internal override void ClearOutput()
		{
			base.ClearOutput(); 
			this.EnergyLoss = new Percentage();
			this.CompressorPower = new Power();
			this.CoolingLoad = new Power();
			this.ChillerPerformance = new PowerEfficiency();
		}

		protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			// Exactly one inlet stream and one target id are required, so First() below always
			// finds an element.
			ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, 1, 1);

			var inStream = inStreams.First();
			// The outlet starts as a copy of the inlet, so everything except id, enthalpy and
			// thermodynamic state passes through unchanged.
			var outStream = inStream.DeepClone();
			outStream.Id = targetStreamIds.First();

			//Chiller Energy / Performance Calculations
			this.CompressorPower = this.CompressorCurrent * this.CompressorVoltage;
			// Cooling load is volume rate times density times Cp times the temperature drop, so an
			// inlet warmer than the outlet gives a positive load. Equal temperatures give zero
			// load, and the ratio on the next line then divides by zero.
			this.CoolingLoad = this.ChilledWaterRate * inStream.Calculated.Density * (WaterProperties.Cp * (this.ChilledWaterInlet - this.ChilledWaterOutlet));
			// This ratio is compressor power per unit of cooling, so a lower value means better
			// performance. For example, 300 kW drawn for 1000 kW of cooling gives 0.3.
			this.ChillerPerformance = new PowerEfficiency(this.CompressorPower / this.CoolingLoad);
			// This is the relative deviation from design, positive when the chiller uses more
			// power per unit of cooling than designed. For example, 0.33 against a design of 0.30
			// gives 10%. A zero Design divides by zero.
			this.EnergyLoss = new Percentage((this.ChillerPerformance - this.Design) / this.Design);

			//Calculate Process Stream Energy Flow (With Cooling Credit Applied)
			Power processLoad = this.CoolingLoad * this.ChillerCoolingLoad;

			//Set Process Stream Output Conditions
			outStream.SpecificEnthalpy = (inStream.HeatRate() + processLoad) / outStream.MassRate;

			//Set process stream output conditions
			var thermo = new Velrirel.Steam.Steam97(inStream.Pressure, outStream.SpecificEnthalpy);
			// Temperature and phase are taken from the steam tables at inlet pressure and the new
			// enthalpy, so the outlet keeps the inlet pressure.
			outStream.Initialize(thermo);

			// Messages are replaced with an empty list on every solve, so nothing from an earlier
			// run remains.
			this.Messages = new List<Message>();
			OutputStreams = new List<Stream> { outStream };
		}

		#region Helper Functions
		/// <summary>
		/// Method to compute the Temperature Approach at the Evaporator.
		/// </summary>
		/// <param name="chilledWaterOut"></param>
		/// <param name="refrigerantIn"></param>
		/// <returns></returns>
		public static TemperatureInterval CalculateEvaporatorApproachTemperature(Temperature chilledWaterOut, Temperature refrigerantIn)
		{
			// A positive result means the chilled water leaves warmer than the refrigerant
			// entering the evaporator.
			return chilledWaterOut - refrigerantIn;
		}
		/// <summary>
		/// Method to compute the Temperature Approach at the Condenser.
		/// </summary>
		/// <param name="coolingWaterOut"></param>
		/// <param name="refrigerantOut"></param>
		/// <returns></returns>
		public static TemperatureInterval CalculateCondenserApproachTemperature(Temperature coolingWaterOut, Temperature refrigerantOut)
		{
			return coolingWaterOut - refrigerantOut;
		}
		#endregion

		#region Overall Chiller Performance Calculation

		/// <summary>
		/// The current coefficient of performance and energy loss for the chiller.
		/// </summary>
		public static PerformanceMetrics CalculatePerformance(Condensor condensor, Evaporator evaporator)
		{
			//---Condenser-Based Calculations
			const bool usingCoolingForHeatCapacity = false;

			//Calc shared LMTD Correction Factor
			var correctionFactor = CalcCorrectionFactor(condensor.Design.CoolingWaterIn, condensor.Design.CoolingWaterOut,
				designProcessIn: condensor.Design.RefrigerantIn, designProcessOut: condensor.Design.RefrigerantOut,
				correctedLMTD: condensor.Design.CorrectedLMTD, direction: condensor.Design.CoolingFlowDirection);

			// The design metrics give the clean-exchanger baseline U-value. Both condenser runs
			// use the correction factor worked out from design temperatures.
			var designMetrics = CalcMetrics(condensor.Design.CoolingWaterIn, condensor.Design.CoolingWaterOut,
				actualProcessIn: condensor.Design.RefrigerantIn, actualProcessOut: condensor.Design.RefrigerantOut, actualFlow: condensor.Design.CoolingWaterFlow,
				direction: condensor.Design.CoolingFlowDirection, heatTransferArea: condensor.Design.HeatTransferArea,
				lmtdCorrectionFactor: correctionFactor, useProcessForHeatCapacity: usingCoolingForHeatCapacity);

			// Actual temperatures and flows are combined with design flow direction and area, so
			// any change in U-value reflects fouling rather than geometry.
			var currentMetrics = CalcMetrics(condensor.Actual.CoolingWaterIn, condensor.Actual.CoolingWaterOut,
				actualProcessIn: condensor.Actual.RefrigerantIn, actualProcessOut: condensor.Actual.RefrigerantOut, actualFlow: condensor.Actual.CoolingWaterFlow,
				direction: condensor.Design.CoolingFlowDirection, heatTransferArea: condensor.Design.HeatTransferArea,
				lmtdCorrectionFactor: correctionFactor, useProcessForHeatCapacity: usingCoolingForHeatCapacity);


			//---Evaporator-Based Calculations
			const bool usingProcessForHeatCapacity = true;

			//Calc shared LMTD Correction Factor
			var correctionFactor2 = CalcCorrectionFactor(evaporator.Design.RefrigerantIn, evaporator.Design.RefrigerantOut,
				designProcessIn: evaporator.Design.ChilledWaterIn, designProcessOut: evaporator.Design.ChilledWaterOut,
				correctedLMTD: evaporator.Design.CorrectedLMTD, direction: evaporator.Design.CoolingFlowDirection);

			// For the evaporator, the heat duty comes from the chilled-water side using
			// steam-table properties, not from the glycol correlations.
			var designMetrics2 = CalcMetrics(evaporator.Design.RefrigerantIn, evaporator.Design.RefrigerantOut,
				actualProcessIn: evaporator.Design.ChilledWaterIn, actualProcessOut: evaporator.Design.ChilledWaterOut, actualFlow: evaporator.Design.ChilledWaterFlow,
				direction: evaporator.Design.CoolingFlowDirection, heatTransferArea: evaporator.Design.HeatTransferArea,
				lmtdCorrectionFactor: correctionFactor2, useProcessForHeatCapacity: usingProcessForHeatCapacity);

			var currentMetrics2 = CalcMetrics(evaporator.Actual.RefrigerantIn, evaporator.Actual.RefrigerantOut,
				actualProcessIn: evaporator.Actual.ChilledWaterIn, actualProcessOut: evaporator.Actual.ChilledWaterOut, actualFlow: evaporator.Actual.ChilledWaterFlow,
				direction: evaporator.Design.CoolingFlowDirection, heatTransferArea: evaporator.Design.HeatTransferArea,
				lmtdCorrectionFactor: correctionFactor2, useProcessForHeatCapacity: usingProcessForHeatCapacity);
			
			// Fouling is the ratio of current to design U-value, so 1 means clean and values below
			// 1 mean degraded. For example, 400 divided by 500 gives 0.8.
			return new PerformanceMetrics(
				condensorHeatDuty: currentMetrics.HeatDuty, condensorUValue: currentMetrics.UValue, condensorCleanlinessFactor: (currentMetrics.UValue / designMetrics.UValue), 
				evaporatorHeatDuty: currentMetrics2.HeatDuty, evaporatorUValue: currentMetrics2.UValue, evaporatorCleanlinessFactor: (currentMetrics2.UValue / designMetrics2.UValue));
		}

		/// <summary>
		/// This function calculates the counter-flow LMTD correction factor for a particular design specification of a heat exchanger.
		//  Factor = Design_CorrectedLMTD / Design_CounterFlowLMTD
		//	
		//	Design_CorrectedLMTD	= HRSG-defined design specification that is the result of previously doing the math.  This value did not require the user to select counter- or co-flow, which was interesting.
		//	Design_CounterFlowLMTD	= A counter-flow representation of the LMTD.  "Co-flow" or "Parallel Flow" can be artificially transformed into a "Counter-flow" configuration.
		//							Taking this value as the denominator and the HRSG-defined design specification as the numerator essentially is a reverse function of calculating the correction factor.
		//
		//
		//	Refer to Equations for "Evaporator", "Evaporator-F", and "Evaporator_Corrected LMTD" on sheet "ToCalculateLMTD".
		//	Algorithm for evaporator is the same as the condenser.
		//
		// APPLICATION NOTE:  The incoming coolingWater and/or refrigerant can be swapped around for the LMTD correction in an evaporator.
		//						If you do that, then the LMTD correction doesn't work out, and you end up taking a massive hit in the UValue.
		//						So, don't do that!  It shouldn't be necessary, anyway.
		/// </summary>
		/// <returns></returns>
		private static double CalcCorrectionFactor(Temperature designCoolingIn, Temperature designCoolingOut, Temperature designProcessIn, Temperature designProcessOut, TemperatureInterval correctedLMTD, CoolingDirection direction)
		{
			//Calculate DesignCounterFlow representation
			TemperatureInterval designTemperatureDifference; TemperatureInterval design_LMTD;
			// The argument order here must match CalcMetrics, process pair first and cooling pair
			// second, or the factor no longer cancels and the U-value is distorted.
			HeatExchangerModel.TemperatureCalculations(designProcessIn, designProcessOut, designCoolingIn, designCoolingOut,
				out designTemperatureDifference, out design_LMTD, direction);

			//return CorrectionFactor
			return correctedLMTD / design_LMTD;
		}

		/// <summary>
		/// This function merely encapsulates the Heat Transfer Metrics calculations.
		/// </summary>
		/// <returns></returns>
		private static HXPerformance CalcMetrics(Temperature actualCoolingIn, Temperature actualCoolingOut, Temperature actualProcessIn, Temperature actualProcessOut, VolumeRate actualFlow, CoolingDirection direction, Area heatTransferArea, double lmtdCorrectionFactor, bool useProcessForHeatCapacity)
		{
			//Calculate Actualized LMTD
			TemperatureInterval actualTemperatureDifference; TemperatureInterval actual_LMTD;
			// The LMTD uses the same argument order as CalcCorrectionFactor so that the correction
			// factor applies consistently.
			HeatExchangerModel.TemperatureCalculations(actualProcessIn, actualProcessOut, actualCoolingIn, actualCoolingOut,
				out actualTemperatureDifference, out actual_LMTD, direction);

			//Heat Duty:  Calc Cooling complete water to steam enthalpy difference
			var _Actual_DT = actualCoolingOut - actualCoolingIn;
			Power actual_HeatDuty;
			if (useProcessForHeatCapacity)      //This boolean is false for condenser and TRUE for evaporator!
			{
				// Water properties are evaluated at the mean of the process inlet and outlet
				// temperatures, at standard pressure.
				var chilledWaterTemperature = Temperature.Average(new[] { actualProcessIn, actualProcessOut });

				Steam97 Thermo = new Steam97(Stream.STANDARD_PRESSURE, chilledWaterTemperature);

				// SpecificVolume is converted to Density by a cast here, so the product stays
				// volume times density, which is mass.
				actual_HeatDuty = actualFlow * (Density)Thermo.SpecificVolume * (Thermo.HeatCapacity * (actualProcessIn - actualProcessOut));
			}
			else
			{
				// Glycol properties are evaluated at the mean cooling-side temperature.
				var ethyleneGlycolTemperature = Temperature.Average(new[] { actualCoolingIn, actualCoolingOut });
				//EG water density
				var EG_CirculatingWater = CalcGlycolDensity(ethyleneGlycolTemperature);

				actual_HeatDuty = actualFlow * EG_CirculatingWater *
					(CalcGlycolHeatCapacity(ethyleneGlycolTemperature) * _Actual_DT);
			}

			//Heat Flux
			var heatFlux = actual_HeatDuty / heatTransferArea;

			//UValue
			var actual_UValue = heatFlux / (actual_LMTD * lmtdCorrectionFactor);

			return new HXPerformance(actual_UValue, heatFlux, actual_HeatDuty);
		}
		
		//Heat capacity of the ethylene glycol circulating water
		public static SpecificHeatCapacity CalcGlycolHeatCapacity(Temperature temp)
		{
			// This is a linear fit in degrees Celsius, in Btu/lbm·F. At 20 °C it gives 0.000247 ×
			// 20 + 0.9023, which is about 0.9072.
			return new SpecificHeatCapacity((0.000247 * temp[Temperature.Subunit.Celsius]) + 0.9023, SpecificHeatCapacity.Subunit.Btu_IT_per_pound_Fahrenheit);
		}

		//Density of the ethylene glycol circulating water
		public static Density CalcGlycolDensity(Temperature temp)
		{
			// This is a linear fit in degrees Celsius, using the default Density unit. At 20 °C it
			// gives 1.0606 − 0.0054, which is 1.0552.
			return new Density(-0.00027 * temp[Temperature.Subunit.Celsius] + 1.0606);
		}

		/// <summary>
		/// A small struct used to pass a complete description of a Heat Exchanger's performance status.
		/// </summary>
		struct HXPerformance
		{
			public Power HeatDuty;
			public HeatFlux HeatFlux;
			public HeatTransferCoefficient UValue;

			public HXPerformance(HeatTransferCoefficient uValue, HeatFlux heatFlux, Power heatDuty)
			{
				this.UValue = uValue;
				this.HeatFlux = heatFlux;
				this.HeatDuty = heatDuty;
			}
		}

		#endregion
	}
}
