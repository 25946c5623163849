using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Thermodynamics;
using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.UnitOperation.AirCompressor
{
    /// <summary>
    /// Ideal-gas style relations between pressure and temperature for dry air.
    /// </summary>
    public static class AirCompressorHelper
    {
        public static Pressure CalcOutPressure(Pressure inPressure, Temperature inTemp, Temperature outTemp, double scalePressure = 1)
        {
			//Determine the CP/CV ratio at in conditions
			DryAirState state = DryAirEquationOfState.SolveState(inPressure * scalePressure, inTemp);
			// Cp/Cv is taken once at the inlet state and treated as constant over the compression.
			double k = state.ConstantPressureHeatCapacity / state.ConstantVolumeHeatCapacity;

			//Use the isentropic definition of pressure calculation - hence why CP/Cv is involved, even though it is adiabatic
			//Technically, this should use the polytropic coefficient (n-1)/n instead of k-1/k. As these are normally close, but we don't have special coefficients available,
			//time will be saved, and the equipment will be oversized slightly
			return inPressure * Math.Pow(outTemp / inTemp, k / (k - 1));
		}

        public static Temperature CalcOutTemperature(Pressure inPressure, Temperature inTemp, double compressionRatio, double scalePressure = 1, ThermodynamicProcesses thermodynmaicProcess = ThermodynamicProcesses.Isentropic, double polytropicEfficiency = .78)
        {
            //Determine the CP/CV ratio at in conditions
            DryAirState state = DryAirEquationOfState.SolveState(inPressure * scalePressure, inTemp);
            double k = state.ConstantPressureHeatCapacity / state.ConstantVolumeHeatCapacity;

            //Use the isentropic definition of temperature calculation
            double coefficientOne = (thermodynmaicProcess == ThermodynamicProcesses.Isentropic) ? (k - 1) / k : ((k - 1) / k) * (1 / polytropicEfficiency);
            return inTemp * Math.Pow(compressionRatio, coefficientOne); //T1 = T0 * (pOut/pIn)^((k-1)/k)
        }

        public static MassRate GetAirMassRate(Pressure airPressure, Temperature airTemperature, VolumeRate airVolumeRate)
        {
            DryAirState airState = DryAirEquationOfState.SolveState(airPressure, airTemperature);
            // The state density is molar, so it is multiplied by molar mass to give mass density.
            MassRate airMassRate = airVolumeRate * (airState.AirDensity * MolarMass.DryAir);

            return airMassRate;
        }

        public static VolumeRate GetAirVolumeRate(Pressure airPressure, Temperature airTemperature, MassRate airMassRate)
        {
            DryAirState airState = DryAirEquationOfState.SolveState(airPressure, airTemperature);
            VolumeRate airVolumeRate = airMassRate / (airState.AirDensity * MolarMass.DryAir);

            return airVolumeRate;
        }

		public static MassRate GetAirMassRate(Pressure airPressure, Temperature airTemperature, NormalizedVolumeRate airVolumeRate)
		{
			DryAirState airState = DryAirEquationOfState.SolveState(airPressure, airTemperature);
			MassRate airMassRate = (VolumeRate)airVolumeRate * (airState.AirDensity * MolarMass.DryAir);

			return airMassRate;
		}
	}
}
