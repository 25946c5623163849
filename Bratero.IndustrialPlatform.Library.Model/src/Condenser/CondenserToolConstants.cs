/*
 * Fixed row and column indexes, a raw parameter cell count, and parameter name strings for a
 * condenser tool's tabular data. The NoData names are full parameter names, while the Possible
 * values are shorter fragments of them plus two section headings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserToolConstants
    {
        /// <summary>
        /// Design parameter name, data and unit sit in adjacent columns 1, 2 and 3, so each row
        /// carries one parameter with its value and unit.
        /// </summary>
        public static readonly uint DesignParamNameColIndex = 1;
        public static readonly uint DesignDataColIndex = 2;
        public static readonly uint DesignUnitColIndex = 3;
        public static readonly uint DataVaultDataRowIndex = 2;
        public static readonly uint VelrirelTerminlogyRowIndex = 12;
        public static readonly uint RawParameterCellsCount = 89;
        /// <summary>
        /// Units, parameters and Velrirel terminology occupy rows 10, 11 and 12, in that order.
        /// </summary>
        public static readonly uint UnitsRowIndex = 10;
        public static readonly uint ParametersRowIndex = 11;
        public static readonly string NoDataSteamFlow = "Steam Flow";
        public static readonly string NoDataCondenserCoolingWaterTempOut = "Condenser Cooling Water Temp Out";
        public static readonly string NoDataBackPressure = "Back Pressure";
        public static readonly string NoDataBarometricPressure = "Barometric Pressure";
        public static readonly string NoDataCondenserCoolingWaterTempIn = "Condenser Cooling Water Temp In";
        /// <summary>
        /// Written as one word, GrossProduction, unlike the spaced names around it.
        /// </summary>
        public static readonly string NoDataGrossProduction = "GrossProduction";
        /// <summary>
        /// Each of these four values is a substring of a NoData name. For example, Flow appears in
        /// Steam Flow, Pressure in both Back Pressure and Barometric Pressure, and Temp In in
        /// Condenser Cooling Water Temp In.
        /// </summary>
        public static readonly string PossibleSteamFlow = "Flow";
        public static readonly string PossibleCondenserCoolingWaterTempOut = "Temp Out";
        public static readonly string PossibleBackPressure = "Pressure";
        public static readonly string PossibleCondenserCoolingWaterTempIn = "Temp In";
        public static readonly string PossibleRequiredParameters = "Required Parameters";
        public static readonly string PossibleOptionalParameters = "Optional Parameters";
        public static readonly string NoPossibleAirinParameters = "Air In-Leakage scfm";
    }
}
