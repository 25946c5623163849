/*
 * Converts a number from one subunit to another within a named physical dimension, leaving the
 * arithmetic to the Velrirel.Numerics.SI conversion types. ConvertUsingSubunit first rejects blank
 * dimension or subunit names, trims the two subunit names, then switches on the dimension name.
 * For most dimensions it turns each subunit name into that dimension's Subunit enum and calls the
 * dimension's Conversions.Convert. Fraction goes to the Fraction class instead, and Unit or
 * Unitless return the value as given. A dimension name that matches no case yields double.NaN
 * rather than an exception.
 */
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class ConverterUtility
    {
        /// <summary>
        /// All three strings are required, even for Unit and Unitless, where the subunits are
        /// otherwise ignored. The dimension name is matched exactly and case-sensitively without
        /// trimming, so "length" or "Length " returns NaN; only the subunit names are trimmed.
        /// </summary>
        public double ConvertUsingSubunit(string dimensionalUnit, string dimensionalSubunit_From, string dimensionalSubunit_To, double paramValue)
        {
            // This check runs before the Trim calls, which would throw NullReferenceException on a
            // null subunit. Null, empty and whitespace-only strings all end here with
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(dimensionalUnit) || string.IsNullOrWhiteSpace(dimensionalSubunit_From) || string.IsNullOrWhiteSpace(dimensionalSubunit_To))
            {
                throw new System.ArgumentException("Invalid dimensionalUnit or dimensionalSubunit.");
            }
            // Trimming matters for the exact "0" comparisons below and for the Fraction branch,
            // whose string switch would otherwise miss " percent" and fall back to factor 1.
            dimensionalSubunit_From = dimensionalSubunit_From.Trim();
            dimensionalSubunit_To = dimensionalSubunit_To.Trim();
            // Stays NaN only when dimensionalUnit matches none of the cases, which signals an
            // unrecognised dimension to the caller.
            double result = double.NaN;
            switch (dimensionalUnit)
            {
                // Each dimension case follows one pattern. The literal "0" selects the enum's zero
                // value without parsing. Any other text goes through Enum.Parse, which is
                // case-sensitive, accepts a numeric string as that enum value, and throws
                // ArgumentException for a name the enum does not define. So a subunit name must
                // match a Length.Subunit member exactly, including letter case.
                case "Length":
                    // The comparison with "0" uses the trimmed text, so " 0 " also takes this
                    // shortcut.
                    Length.Subunit fromLngSubUnit = dimensionalSubunit_From == "0" ? 0 : (Length.Subunit)System.Enum.Parse(typeof(Length.Subunit), dimensionalSubunit_From);
                    Length.Subunit toLngSubUnit = dimensionalSubunit_To == "0" ? 0 : (Length.Subunit)System.Enum.Parse(typeof(Length.Subunit), dimensionalSubunit_To);
                    // Both subunits come from the same enum, so only conversions inside one
                    // dimension are possible; the numeric work is left to the library.
                    result = Length.Conversions.Convert(paramValue, fromLngSubUnit, toLngSubUnit);
                    break;
                case "Energy":
                    Energy.Subunit fromEgySubUnit = dimensionalSubunit_From == "0" ? 0 : (Energy.Subunit)System.Enum.Parse(typeof(Energy.Subunit), dimensionalSubunit_From);
                    Energy.Subunit toEgySubUnit = dimensionalSubunit_To == "0" ? 0 : (Energy.Subunit)System.Enum.Parse(typeof(Energy.Subunit), dimensionalSubunit_To);
                    result = Energy.Conversions.Convert(paramValue, fromEgySubUnit, toEgySubUnit);
                    break;
                case "Temperature":
                    Temperature.Subunit fromTmpSubUnit = dimensionalSubunit_From == "0" ? 0 : (Temperature.Subunit)System.Enum.Parse(typeof(Temperature.Subunit), dimensionalSubunit_From);
                    Temperature.Subunit toTmpSubUnit = dimensionalSubunit_To == "0" ? 0 : (Temperature.Subunit)System.Enum.Parse(typeof(Temperature.Subunit), dimensionalSubunit_To);
                    result = Temperature.Conversions.Convert(paramValue, fromTmpSubUnit, toTmpSubUnit);
                    break;
                // TemperatureInterval is its own branch with its own Subunit enum, separate from
                // Temperature, so the dimension name the caller passes decides which enum and
                // converter are used.
                case "TemperatureInterval":
                    TemperatureInterval.Subunit fromTmpIntSubUnit = dimensionalSubunit_From == "0" ? 0 : (TemperatureInterval.Subunit)System.Enum.Parse(typeof(TemperatureInterval.Subunit), dimensionalSubunit_From);
                    TemperatureInterval.Subunit toTmpIntSubUnit = dimensionalSubunit_To == "0" ? 0 : (TemperatureInterval.Subunit)System.Enum.Parse(typeof(TemperatureInterval.Subunit), dimensionalSubunit_To);
                    result = TemperatureInterval.Conversions.Convert(paramValue, fromTmpIntSubUnit, toTmpIntSubUnit);
                    break;
                case "Power":
                    Power.Subunit fromPwrSubUnit = dimensionalSubunit_From == "0" ? 0 : (Power.Subunit)System.Enum.Parse(typeof(Power.Subunit), dimensionalSubunit_From);
                    Power.Subunit toPwrSubUnit = dimensionalSubunit_To == "0" ? 0 : (Power.Subunit)System.Enum.Parse(typeof(Power.Subunit), dimensionalSubunit_To);
                    result = Power.Conversions.Convert(paramValue, fromPwrSubUnit, toPwrSubUnit);
                    break;
                case "Pressure":
                    Pressure.Subunit fromPresSubUnit = dimensionalSubunit_From == "0" ? 0 : (Pressure.Subunit)System.Enum.Parse(typeof(Pressure.Subunit), dimensionalSubunit_From);
                    Pressure.Subunit toPresSubUnit = dimensionalSubunit_To == "0" ? 0 : (Pressure.Subunit)System.Enum.Parse(typeof(Pressure.Subunit), dimensionalSubunit_To);
                    result = Pressure.Conversions.Convert(paramValue, fromPresSubUnit, toPresSubUnit);
                    break;
                case "MassRate":
                    MassRate.Subunit fromMassRateSubUnit = dimensionalSubunit_From == "0" ? 0 : (MassRate.Subunit)System.Enum.Parse(typeof(MassRate.Subunit), dimensionalSubunit_From);
                    MassRate.Subunit toMassRateSubUnit = dimensionalSubunit_To == "0" ? 0 : (MassRate.Subunit)System.Enum.Parse(typeof(MassRate.Subunit), dimensionalSubunit_To);
                    result = MassRate.Conversions.Convert(paramValue, fromMassRateSubUnit, toMassRateSubUnit);
                    break;
                case "VolumeRate":
                    VolumeRate.Subunit fromVolRateSubUnit = dimensionalSubunit_From == "0" ? 0 : (VolumeRate.Subunit)System.Enum.Parse(typeof(VolumeRate.Subunit), dimensionalSubunit_From);
                    VolumeRate.Subunit toVolRateSubUnit = dimensionalSubunit_To == "0" ? 0 : (VolumeRate.Subunit)System.Enum.Parse(typeof(VolumeRate.Subunit), dimensionalSubunit_To);
                    result = VolumeRate.Conversions.Convert(paramValue, fromVolRateSubUnit, toVolRateSubUnit);
                    break;
                case "Velocity":
                    Velocity.Subunit fromVelSubUnit = dimensionalSubunit_From == "0" ? 0 : (Velocity.Subunit)System.Enum.Parse(typeof(Velocity.Subunit), dimensionalSubunit_From);
                    Velocity.Subunit toVelSubUnit = dimensionalSubunit_To == "0" ? 0 : (Velocity.Subunit)System.Enum.Parse(typeof(Velocity.Subunit), dimensionalSubunit_To);
                    result = Velocity.Conversions.Convert(paramValue, fromVelSubUnit, toVelSubUnit);
                    break;
                case "Area":
                    Area.Subunit fromAreaSubUnit = dimensionalSubunit_From == "0" ? 0 : (Area.Subunit)System.Enum.Parse(typeof(Area.Subunit), dimensionalSubunit_From);
                    Area.Subunit toAreaSubUnit = dimensionalSubunit_To == "0" ? 0 : (Area.Subunit)System.Enum.Parse(typeof(Area.Subunit), dimensionalSubunit_To);
                    result = Area.Conversions.Convert(paramValue, fromAreaSubUnit, toAreaSubUnit);
                    break;
                case "AvailableEnergy":
                    AvailableEnergy.Subunit fromAvailEnergySubUnit = dimensionalSubunit_From == "0" ? 0 : (AvailableEnergy.Subunit)System.Enum.Parse(typeof(AvailableEnergy.Subunit), dimensionalSubunit_From);
                    AvailableEnergy.Subunit toAvailEnergySubUnit = dimensionalSubunit_To == "0" ? 0 : (AvailableEnergy.Subunit)System.Enum.Parse(typeof(AvailableEnergy.Subunit), dimensionalSubunit_To);
                    result = AvailableEnergy.Conversions.Convert(paramValue, fromAvailEnergySubUnit, toAvailEnergySubUnit);
                    break;
                case "ElectricCurrent":
                    ElectricCurrent.Subunit fromElecCurrentSubUnit = dimensionalSubunit_From == "0" ? 0 : (ElectricCurrent.Subunit)System.Enum.Parse(typeof(ElectricCurrent.Subunit), dimensionalSubunit_From);
                    ElectricCurrent.Subunit toElecCurrentSubUnit = dimensionalSubunit_To == "0" ? 0 : (ElectricCurrent.Subunit)System.Enum.Parse(typeof(ElectricCurrent.Subunit), dimensionalSubunit_To);
                    result = ElectricCurrent.Conversions.Convert(paramValue, fromElecCurrentSubUnit, toElecCurrentSubUnit);
                    break;
                case "HeatTransferCoefficient":
                    HeatTransferCoefficient.Subunit fromheatTferCoeffSubUnit = dimensionalSubunit_From == "0" ? 0 : (HeatTransferCoefficient.Subunit)System.Enum.Parse(typeof(HeatTransferCoefficient.Subunit), dimensionalSubunit_From);
                    HeatTransferCoefficient.Subunit toheatTferCoeffSubUnit = dimensionalSubunit_To == "0" ? 0 : (HeatTransferCoefficient.Subunit)System.Enum.Parse(typeof(HeatTransferCoefficient.Subunit), dimensionalSubunit_To);
                    result = HeatTransferCoefficient.Conversions.Convert(paramValue, fromheatTferCoeffSubUnit, toheatTferCoeffSubUnit);
                    break;
                case "Efficiency":
                    Efficiency.Subunit fromEfficSubUnit = dimensionalSubunit_From == "0" ? 0 : (Efficiency.Subunit)System.Enum.Parse(typeof(Efficiency.Subunit), dimensionalSubunit_From);
                    Efficiency.Subunit toEfficSubUnit = dimensionalSubunit_To == "0" ? 0 : (Efficiency.Subunit)System.Enum.Parse(typeof(Efficiency.Subunit), dimensionalSubunit_To);
                    result = Efficiency.Conversions.Convert(paramValue, fromEfficSubUnit, toEfficSubUnit);
                    break;
                case "Fraction":
                    // Passes the trimmed names straight through without Enum.Parse, so an unknown
                    // fraction name never throws here; Fraction treats it as factor 1, the same as
                    // decimal.
                    result = Fraction.FractionConversion(paramValue, dimensionalSubunit_From, dimensionalSubunit_To);
                    break;
                case "NormalizedVolumeRate":
                    NormalizedVolumeRate.Subunit fromnormVolumeRateSubUnit = dimensionalSubunit_From == "0" ? 0 : (NormalizedVolumeRate.Subunit)System.Enum.Parse(typeof(NormalizedVolumeRate.Subunit), dimensionalSubunit_From);
                    NormalizedVolumeRate.Subunit tonormVolumeRateSubUnit = dimensionalSubunit_To == "0" ? 0 : (NormalizedVolumeRate.Subunit)System.Enum.Parse(typeof(NormalizedVolumeRate.Subunit), dimensionalSubunit_To);
                    result = NormalizedVolumeRate.Conversions.Convert(paramValue, fromnormVolumeRateSubUnit, tonormVolumeRateSubUnit);
                    break;
                case "Volume":
                    Volume.Subunit fromVolumeSubUnit = dimensionalSubunit_From == "0" ? 0 : (Volume.Subunit)System.Enum.Parse(typeof(Volume.Subunit), dimensionalSubunit_From);
                    Volume.Subunit toVolumeSubUnit = dimensionalSubunit_To == "0" ? 0 : (Volume.Subunit)System.Enum.Parse(typeof(Volume.Subunit), dimensionalSubunit_To);
                    result = Volume.Conversions.Convert(paramValue, fromVolumeSubUnit, toVolumeSubUnit);
                    break;
                case "Mass":
                    Mass.Subunit fromMassSubUnit = dimensionalSubunit_From == "0" ? 0 : (Mass.Subunit)System.Enum.Parse(typeof(Mass.Subunit), dimensionalSubunit_From);
                    Mass.Subunit toMassSubUnit = dimensionalSubunit_To == "0" ? 0 : (Mass.Subunit)System.Enum.Parse(typeof(Mass.Subunit), dimensionalSubunit_To);
                    result = Mass.Conversions.Convert(paramValue, fromMassSubUnit, toMassSubUnit);
                    break;
                // Both names share one branch that returns paramValue unchanged, whatever the
                // subunit strings say.
                case "Unit":
                case "Unitless":
                    result = paramValue;
                    break;
            }
            // Exceptions from Enum.Parse are not caught in this method and reach the caller.
            return result;
        }

    }
}
