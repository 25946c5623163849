namespace Velrirel.Numerics.SI
{
    /// <summary>
    /// The name of each physical attribute, as the Name property of its type returns it.
    /// </summary>
    internal static class Names
    {
        internal const string Absorbance = "Absorbance";
        internal const string Acceleration = "Acceleration";
        internal const string Area = "Area";
        internal const string AreaDensity = "AreaDensity";
        internal const string AvailableEnergy = "AvailableEnergy";
        internal const string ChemicalAmount = "ChemicalAmount";
        internal const string ConductivityElectrolytic = "ConductivityElectrolytic";
        internal const string Density = "Density";
        internal const string DifferentialPressure = "DifferentialPressure";
        internal const string DigitalInformation = "DigitalInformation";
        internal const string Efficiency = "Efficiency";
        internal const string ElectricCurrent = "ElectricCurrent";
        internal const string ElectricPotentialDifference = "ElectricPotentialDifference";
        internal const string EmissionFactor = "EmissionFactor";
        internal const string Energy = "Energy";
        internal const string EnergyDensity = "EnergyDensity";
        internal const string Entropy = "Entropy";
        internal const string FlowRatePerDeltaT = "FlowRatePerDeltaT";
        internal const string Force = "Force";
        internal const string FoulingRate = "FoulingRate";
        internal const string Frequency = "Frequency";
        internal const string HeatDensity = "HeatDensity";
        internal const string HeatExchangerFouling_CFactor = "HeatExchangerFouling_CFactor";
        internal const string HeatFlux = "HeatFlux";
        internal const string HeatTransferCoefficient = "HeatTransferCoefficient";
        internal const string KinematicViscosity = "KinematicViscosity";
        internal const string Length = "Length";
        internal const string LinearDensity = "LinearDensity";
        internal const string Mass = "Mass";
        internal const string MassFlux = "MassFlux";
        internal const string MassFraction = "MassFraction";
        internal const string MassPerMassConsumption = "MassPerMassConsumption";
        internal const string MassRate = "MassRate";
        internal const string MolalConcentration = "MolalConcentration";
        internal const string MolarConcentration = "MolarConcentration";
        internal const string MolarEnthalpy = "MolarEnthalpy";
        internal const string MolarEntropy = "MolarEntropy";
        internal const string MolarHeatCapacity = "MolarHeatCapacity";
        internal const string MolarMass = "MolarMass";
        internal const string NormalizedVolumeRate = "NormalizedVolumeRate";
        internal const string Percentage = "Percentage";
        internal const string Power = "Power";
        internal const string PowerEfficiency = "PowerEfficiency";
        internal const string Pressure = "Pressure";
        internal const string ReciprocalArea = "ReciprocalArea";
        internal const string ReciprocalEnergy = "ReciprocalEnergy";
        internal const string ReciprocalLength = "ReciprocalLength";
        internal const string ReciprocalMass = "ReciprocalMass";
        internal const string ReciprocalNormalizedVolume = "ReciprocalNormalizedVolume";
        internal const string ReciprocalTime = "ReciprocalTime";
        internal const string ReciprocalVolume = "ReciprocalVolume";
        internal const string RelativeHumidity = "RelativeHumidity";
        internal const string Resistivity = "Resistivity";
        internal const string SpecificEnergy = "SpecificEnergy";
        internal const string SpecificEnergyConsumption = "SpecificEnergyConsumption";
        internal const string SpecificEnthalpy = "SpecificEnthalpy";
        internal const string SpecificEntropy = "SpecificEntropy";
        internal const string SpecificHeatCapacity = "SpecificHeatCapacity";
        internal const string SpecificHumidity = "SpecificHumidity";
        internal const string SpecificMass = "SpecificMass";
        internal const string SpecificPower = "SpecificPower";
        internal const string SpecificVolume = "SpecificVolume";
        internal const string SurfaceTension = "SurfaceTension";
        internal const string Temperature = "Temperature";
        internal const string TemperatureInterval = "TemperatureInterval";
        internal const string TemperatureLapseRate = "TemperatureLapseRate";
        internal const string ThermalConductivity = "ThermalConductivity";
        internal const string ThermalInsulance = "ThermalInsulance";
        internal const string Time = "Time";
        internal const string TimePerMass = "TimePerMass";
        internal const string Torque = "Torque";
        internal const string UA = "UA";
        internal const string Velocity = "Velocity";
        internal const string Viscosity = "Viscosity";
        internal const string Volume = "Volume";
        internal const string VolumeFlux = "VolumeFlux";
        internal const string VolumeRate = "VolumeRate";
        internal const string VolumeRatioRate = "VolumeRatioRate";
    }
}
