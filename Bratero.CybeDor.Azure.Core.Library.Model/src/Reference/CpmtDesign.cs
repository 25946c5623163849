/*
 * Models one condenser design record as a document: plant and contact details, design inputs,
 * derived design values, water-chemistry limits and fuel-cost figures, most held as nullable SI
 * quantity types so an empty input stays null. A static table, built once when the type is first
 * used, links each spreadsheet column header to the name of the property that holds it. Compare
 * checks a new record against a saved one using only the properties marked [Compare].
 * OverwriteSameConfiguration copies the saved record's Id into this one and widens the date range
 * to cover both. Neither method changes the saved record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library.Base.Reference;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked;
using Velrirel.Numerics.SI;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    /// <summary>
    /// The production condenser model.
    /// </summary>
    public class CpmtDesign : CpmtDesignLite
    {
        /// <summary>
        /// Only the third format argument is used, so the partition key is just the absolute id
        /// modulo IdModuloDivisor; the universe and raw id passed to string.Format are ignored.
        /// </summary>
        const string PartitionFormat = "{2}";
        /// <summary>
        /// Spreads ids over partition keys 0 through 9999; ReferenceBase uses 1000 for the same
        /// purpose.
        /// </summary>
        const int IdModuloDivisor = 10000;
        /// <summary>
        /// Written into every new instance by the constructor, together with DocVersion parsed as a
        /// System.Version.
        /// </summary>
        const string DocType = "Bratero.CybeDor.Azure.Core.Library.Model.Reference.CpmtDesign";
        const string DocVersion = "1.0.0.0";
        /// <summary>
        /// Gets or sets the dictionary having cpmt excel header and property of model.
        /// </summary>
        /// <value>The cpmt design parameter mapping.</value>
        public static Dictionary<string, string> CpmtDesignParameterMapping { get; private set; }

        /// <summary>
        /// Runs once, before CpmtDesign is first used, so the table is filled exactly once; the
        /// dictionary must exist before GetCpmtDesignParameterMapping adds to it.
        /// </summary>
        static CpmtDesign()
        {
            CpmtDesignParameterMapping = new Dictionary<string, string>();
            // The method fills the property's own dictionary, so its return value is not needed
            // here.
            GetCpmtDesignParameterMapping();
        }

        /// <summary>
        /// Gets the cpmt design parameter mapping.
        /// </summary>
        /// <returns>Dictionary.</returns>
        private static Dictionary<string, string> GetCpmtDesignParameterMapping()
        {
            // Keys are spreadsheet headers matched exactly and case-sensitively by the default
            // comparer, and every value names a property declared here or inherited from
            // CpmtDesignLite. Dictionary.Add throws on a repeated key, so a new header must not
            // repeat one already listed and this method must not run a second time.
            CpmtDesignParameterMapping.Add("Velrirel Rep Name", "VelrirelRepName");
            CpmtDesignParameterMapping.Add("Rep Phone Number", "RepPhoneNumber");
            CpmtDesignParameterMapping.Add("Rep Email", "RepEmail");
            CpmtDesignParameterMapping.Add("Customer Name", "CustomerName");

            CpmtDesignParameterMapping.Add("Ship To", "ShipTo");

            CpmtDesignParameterMapping.Add("Sold To", "SoldTo");
            CpmtDesignParameterMapping.Add("Unit Name", "UnitName");
            CpmtDesignParameterMapping.Add("Region", "Region");
            CpmtDesignParameterMapping.Add("Plant State", "PlantState");
            CpmtDesignParameterMapping.Add("Plant City", "PlantCity");
            CpmtDesignParameterMapping.Add("Plant Type", "PlantType");
            CpmtDesignParameterMapping.Add("Plant Configuration", "PlantConfiguration");
            CpmtDesignParameterMapping.Add("Steam Turbine Max Load", "SteamTurbineMaxLoad");
            CpmtDesignParameterMapping.Add("Plant Max Load", "PlantMaxLoad");
            CpmtDesignParameterMapping.Add("Plant Capacity Factor %", "PlantCapacityFactor");
            CpmtDesignParameterMapping.Add("Design BP", "DesignBp");

            // This key has two spaces between Design and Duty, so a header with a single space
            // will not match it.
            CpmtDesignParameterMapping.Add("Design  Duty", "DesignDuty");

            CpmtDesignParameterMapping.Add("Design Steam Flow", "DesignSteamFlow");
            CpmtDesignParameterMapping.Add("Design CW Temp In", "DesignCwTempIn");
            CpmtDesignParameterMapping.Add("Design Turbine Moisture", "DesignTurbineMoisture");
            CpmtDesignParameterMapping.Add("Design Differential Pressure", "DesignDifferentialPressure");
            CpmtDesignParameterMapping.Add("Design Water Velocity", "DesignWaterVelocity");
            CpmtDesignParameterMapping.Add("Design Water Flow", "DesignWaterFlow");
            CpmtDesignParameterMapping.Add("Extraction Steam %", "ExtractionSteam");
            CpmtDesignParameterMapping.Add("Design CF %", "DesignCf");
            CpmtDesignParameterMapping.Add("Design Ua", "DesignUa");
            CpmtDesignParameterMapping.Add("Design Wet Bulb", "DesignWetBulb");
            CpmtDesignParameterMapping.Add("Tube Metallurgy", "TubeMetallurgy");
            CpmtDesignParameterMapping.Add("Tube OD", "TubeOd");
            CpmtDesignParameterMapping.Add("Tube Wall Gauge", "TubeWallGauge");
            CpmtDesignParameterMapping.Add("Tube Effective Length", "TubeEffectiveLength");
            CpmtDesignParameterMapping.Add("No. of Unplugged Tubes", "NoOfUnpluggedTubes");

            CpmtDesignParameterMapping.Add("No. of Passes", "NoOfPasses");

            CpmtDesignParameterMapping.Add("Baseline CF%", "BaselineCf");
            CpmtDesignParameterMapping.Add("Selected CF%", "SelectedCf");
            CpmtDesignParameterMapping.Add("No. of Total tubes", "NoOfTotaltubes");
            CpmtDesignParameterMapping.Add("No. of shells", "NoOfShells");
            CpmtDesignParameterMapping.Add("Condenser sqft", "CondenserSqft");
            CpmtDesignParameterMapping.Add("Design LMTD", "DesignLmtd");
            CpmtDesignParameterMapping.Add("Number of Pressures", "NumberOfPressures");
            CpmtDesignParameterMapping.Add("Plant Fuel Source", "PlantFuelSource");
            CpmtDesignParameterMapping.Add("Expected Unit Heat Rate", "ExpectedUnitHeatRate");
            CpmtDesignParameterMapping.Add("Average Fuel Costs", "AverageFuelCosts");

            CpmtDesignParameterMapping.Add("CO2 Emmissions Costs", "Co2EmmissionsCosts");

            #region New load requirement Parameters

            // These four map to properties inherited from CpmtDesignLite rather than declared in
            // this class.
            CpmtDesignParameterMapping.Add("Min Load", "MinLoad");
            CpmtDesignParameterMapping.Add("Max Load", "MaxLoad");
            CpmtDesignParameterMapping.Add("Start Date", "StartDate");
            CpmtDesignParameterMapping.Add("End Date", "EndDate");

            CpmtDesignParameterMapping.Add("Inert Upper", "InertUpper");
            CpmtDesignParameterMapping.Add("Inert Lower", "InertLower");
            CpmtDesignParameterMapping.Add("Tagged Upper", "TaggedUpper");
            CpmtDesignParameterMapping.Add("Tagged Lower", "TaggedLower");
            CpmtDesignParameterMapping.Add("Conductivity Upper", "ConductivityUpper");
            CpmtDesignParameterMapping.Add("Conductivity Lower", "ConductivityLower");
            CpmtDesignParameterMapping.Add("pH Upper", "PhUpper");
            CpmtDesignParameterMapping.Add("pH Lower", "PhLower");
            CpmtDesignParameterMapping.Add("ORP Upper", "OrpUpper");
            CpmtDesignParameterMapping.Add("ORP Lower", "OrpLower");

            CpmtDesignParameterMapping.Add("Calculated Design Steam Temp", "CalculatedDesignSteamTemp");
            CpmtDesignParameterMapping.Add("Design CW Temp Out", "DesignCwTempOut");
            CpmtDesignParameterMapping.Add("Design TR", "DesignTr");
            CpmtDesignParameterMapping.Add("Design TTD", "DesignTtd");
            CpmtDesignParameterMapping.Add("Design ITD", "DesignItd");
            CpmtDesignParameterMapping.Add("Calc Design LMTD", "CalcDesignLmtd");
            CpmtDesignParameterMapping.Add("Design Uactual", "DesignUactual");
            CpmtDesignParameterMapping.Add("Calculate Design CF %", "CalculateDesignCf");
            CpmtDesignParameterMapping.Add("Condensing Surface Area", "CondensingSurfaceArea");
            CpmtDesignParameterMapping.Add("Design Approach", "DesignApproach");
            CpmtDesignParameterMapping.Add("Calculated Velocity", "CalculatedVelocity");
            CpmtDesignParameterMapping.Add("Calculated Design BP", "CalculatedDesignBp");
            CpmtDesignParameterMapping.Add("Calculated % Moisture", "CalculatedMoisture");
            CpmtDesignParameterMapping.Add("Tube Wall Thickness", "TubeWallThickness");
            CpmtDesignParameterMapping.Add("Tube ID", "TubeId");
            CpmtDesignParameterMapping.Add("F2- HEI Metal and Wall Corr Factor", "F2heiMetalandWallCorrFactor");
            CpmtDesignParameterMapping.Add("NTUs", "Ntus");
            CpmtDesignParameterMapping.Add("Tube ID Flow Area/Tube", "TubeIdFlowAreaTube");
            CpmtDesignParameterMapping.Add("Total Tube ID Flow Area", "TotalTubeIdFlowArea");
            CpmtDesignParameterMapping.Add("Tube OD Surface Area/Tube", "TubeOdSurfaceAreaTube");
            CpmtDesignParameterMapping.Add("Design Uideal", "DesignUideal");
            CpmtDesignParameterMapping.Add("Design Udesign", "DesignUdesign");
            CpmtDesignParameterMapping.Add("Calculated Design Steam Latent Heat", "CalculatedDesignSteamLatentHeat");
            CpmtDesignParameterMapping.Add("Steam Latent Heat Based on Spec Sheet", "SteamLatentHeatBasedonSpecSheet");
            // Unlike most entries, removing the spaces from this header does not give the property
            // name.
            CpmtDesignParameterMapping.Add("Steam Flow using Latent Heat", "SteamFlowBasedOnActualLatentHeatandDuty");
            CpmtDesignParameterMapping.Add("Design Temp Corr Factor", "DesignTempCorrFactor");
            CpmtDesignParameterMapping.Add("Metal Thermal Conductivity", "MetalThermalConductivity");

            CpmtDesignParameterMapping.Add("Fuel Heat Unit", "FuelHeatUnit");
            CpmtDesignParameterMapping.Add("Fuel HHV", "FuelHhv");
            CpmtDesignParameterMapping.Add("Typical Heat Rate", "TypicalHeatRate");
            CpmtDesignParameterMapping.Add("Typical Heat Rate Penalty", "TypicalHeatRatePenalty");
            CpmtDesignParameterMapping.Add("Expected CO2", "ExpectedCo2");
            CpmtDesignParameterMapping.Add("Expected Btu Usage", "ExpectedBtuUsage");
            CpmtDesignParameterMapping.Add("Expected Fuel Usage", "ExpectedFuelUsage");
            CpmtDesignParameterMapping.Add("Expected Fuel Costs", "ExpectedFuelCosts");
            CpmtDesignParameterMapping.Add("Expected CO2 Emmissions", "ExpectedCo2Emmissions");
            // Returns the shared static dictionary itself, not a copy.
            return CpmtDesignParameterMapping;
            #endregion New load requirement Parameters
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CpmtDesign"/> class.
        /// </summary>
        public CpmtDesign()
        {
            // Each new instance gets a fresh random Guid as its Id; OverwriteSameConfiguration can
            // later replace it with a saved record's Id.
            Id = Guid.NewGuid().ToString();
            Identity = new Identity();
            Version = new Version(DocVersion);
            DocumentType = DocType;
        }

        /// <summary>
        /// The Identity data
        /// </summary>
        public Identity Identity { get; private set; }

        /// <summary>
        /// This property is not listed in the header table and is not checked by Compare.
        /// </summary>
        public DateTimeRange DateTimeRange { get; set; }

        public string VelrirelRepName { get; set; }

        public string RepPhoneNumber { get; set; }

        public string RepEmail { get; set; }

        public string CustomerName { get; set; }

        public string ShipTo { get; set; }

        public string SoldTo { get; set; }

        public string UnitName { get; set; }

        public string Region { get; set; }

        public string PlantState { get; set; }

        public string PlantCity { get; set; }

        public string PlantType { get; set; }

        /// <summary>
        /// [Compare] marks the properties that Compare checks. A difference in any of them makes
        /// two records count as different, from here through Co2EmmissionsCosts, except for
        /// DesignWetBulb and the tube metallurgy, diameter and wall gauge.
        /// </summary>
        [Compare]
        public string PlantConfiguration { get; set; }
        [Compare]
        public Power? SteamTurbineMaxLoad { get; set; }
        [Compare]
        public Power? PlantMaxLoad { get; set; }
        [Compare]
        public double? PlantCapacityFactor { get; set; }

        [Compare]
        public Pressure? DesignBp { get; set; }
        [Compare]
        public Power? DesignDuty { get; set; }
        [Compare]
        public MassRate? DesignSteamFlow { get; set; }
        [Compare]
        public Temperature? DesignCwTempIn { get; set; }

        [Compare]
        public double? DesignTurbineMoisture { get; set; }

        [Compare]
        public Pressure? DesignDifferentialPressure { get; set; }

        [Compare]
        public Velocity? DesignWaterVelocity { get; set; }

        [Compare]
        public VolumeRate? DesignWaterFlow { get; set; }

        [Compare]
        public Percentage? ExtractionSteam { get; set; }

        [Compare]
        public Percentage? DesignCf { get; set; }

        [Compare]
        public HeatTransferCoefficient? DesignUa { get; set; }

        /// <summary>
        /// Unmarked, so a change in this value or in the three tube properties below does not
        /// affect Compare.
        /// </summary>
        public Temperature? DesignWetBulb { get; set; }

        public TubeMetallurgyType TubeMetallurgy { get; set; }

        public Length? TubeOd { get; set; }

        public double? TubeWallGauge { get; set; }

        [Compare]
        public Length? TubeEffectiveLength { get; set; }

        [Compare]
        public double? NoOfUnpluggedTubes { get; set; }

        [Compare]
        public double? NoOfPasses { get; set; }

        [Compare]
        public Percentage? BaselineCf { get; set; }

        /// <summary>
        /// Held as text, so Compare counts values that differ only in case or spacing as different.
        /// </summary>
        [Compare]
        public string SelectedCf { get; set; }

        [Compare]
        public double? NoOfTotaltubes { get; set; }

        [Compare]
        public double? NoOfShells { get; set; }

        [Compare]
        public Area? CondenserSqft { get; set; }

        [Compare]
        public Temperature? DesignLmtd { get; set; }

        [Compare]
        public double? NumberOfPressures { get; set; }

        [Compare]
        public string PlantFuelSource { get; set; }

        [Compare]
        public Efficiency? ExpectedUnitHeatRate { get; set; }

        [Compare]
        public double? AverageFuelCosts { get; set; }

        [Compare]
        public double? Co2EmmissionsCosts { get; set; }

        /// <summary>
        /// The chemistry limits are plain doubles, not unit types. Neither they nor any property
        /// below take part in Compare.
        /// </summary>
        public double? InertUpper { get; set; }
        public double? InertLower { get; set; }
        public double? TaggedUpper { get; set; }
        public double? TaggedLower { get; set; }
        public double? ConductivityUpper { get; set; }
        public double? ConductivityLower { get; set; }
        public double? PhUpper { get; set; }
        public double? PhLower { get; set; }
        public double? OrpUpper { get; set; }
        public double? OrpLower { get; set; }

        public Temperature? CalculatedDesignSteamTemp { get; set; }
        public Temperature? DesignCwTempOut { get; set; }
        public TemperatureInterval? DesignTr { get; set; }
        public TemperatureInterval? DesignTtd { get; set; }
        public TemperatureInterval? DesignItd { get; set; }
        public TemperatureInterval? CalcDesignLmtd { get; set; }
        public HeatTransferCoefficient? DesignUactual { get; set; }
        public Percentage? CalculateDesignCf { get; set; }
        /// <summary>
        /// This is the one non-nullable quantity among these, so an unset value is the default Area
        /// rather than null.
        /// </summary>
        public Area CondensingSurfaceArea { get; set; }
        public TemperatureInterval? DesignApproach { get; set; }
        public Velocity? CalculatedVelocity { get; set; }
        public Pressure? CalculatedDesignBp { get; set; }
        public Percentage? CalculatedMoisture { get; set; }
        public Length? TubeWallThickness { get; set; }
        public Length? TubeId { get; set; }
        public double? F2heiMetalandWallCorrFactor { get; set; }
        public double? Ntus { get; set; }
        public Area? TubeIdFlowAreaTube { get; set; }
        public Area? TotalTubeIdFlowArea { get; set; }
        public Area? TubeOdSurfaceAreaTube { get; set; }
        public HeatTransferCoefficient? DesignUideal { get; set; }
        public HeatTransferCoefficient? DesignUdesign { get; set; }
        public AvailableEnergy? CalculatedDesignSteamLatentHeat { get; set; }
        public AvailableEnergy? SteamLatentHeatBasedonSpecSheet { get; set; }
        public MassRate? SteamFlowBasedOnActualLatentHeatandDuty { get; set; }
        public double? DesignTempCorrFactor { get; set; }
        public ThermalConductivity? MetalThermalConductivity { get; set; }

        public string FuelHeatUnit { get; set; }
        public double? FuelHhv { get; set; }
        public Efficiency? TypicalHeatRate { get; set; }
        public double? TypicalHeatRatePenalty { get; set; }
        public double? ExpectedCo2 { get; set; }
        public double? ExpectedBtuUsage { get; set; }
        public double? ExpectedFuelUsage { get; set; }
        public double? ExpectedFuelCosts { get; set; }
        public MassRate? ExpectedCo2Emmissions { get; set; }
        /// <summary>
        /// Not in the header table; OverwriteSameConfiguration fills it from the saved record when
        /// it has no value here.
        /// </summary>
        public int? TimeZoneId { get; set; }

        /// <summary>
        /// Gets the partition key for the condenser.
        /// </summary>
        /// <param name="uni">The ContextId</param>
        /// <param name="id">The id.</param>
        /// <returns>The partition key.</returns>
        public static string GetPartition(ContextUniverse uni, long id)
        {
            // For example, id 123456 gives "3456" and id -25 gives "25"; Math.Abs throws
            // OverflowException for long.MinValue.
            return string.Format(CultureInfo.InvariantCulture, PartitionFormat, uni, id, Math.Abs(id) % IdModuloDivisor);
        }

        /// <summary>
        /// Returns true only when every [Compare]-marked property holds equal values in both
        /// records, and stops at the first difference. A null argument makes PropertyInfo.GetValue
        /// throw.
        /// </summary>
        public bool Compare(CpmtDesign savedCpmtDesignData)
        {
            var isSame = true;
            // Reflection runs on every call. The property set comes from CpmtDesign's own type, so
            // properties found only on a subclass of either argument are not compared.
            var data = typeof(CpmtDesign).GetRuntimeProperties().Where(prop => prop.IsDefined(typeof (CompareAttribute), false));
            foreach (var property in data)
            {
                var newCpmtDesignData = property.GetValue(this, null);
                var existingSavedCpmtDesignData = property.GetValue(savedCpmtDesignData, null);
                // The static object.Equals treats two nulls as equal and a null against a value as
                // different. Boxed quantities compare through their own Equals, so two null
                // DesignBp values match, while null against a set pressure does not.
                if (!Equals(newCpmtDesignData, existingSavedCpmtDesignData))
                {
                    isSame = false;
                    break;
                }
            }
            return isSame;
        }


        /// <summary>
        /// Merges this new record with a saved one for the same configuration. The date range
        /// becomes the span of both, the Id becomes the saved record's, and the time zone is kept
        /// or filled. Every other property keeps this record's value.
        /// </summary>
        public void OverwriteSameConfiguration(CpmtDesign savedCpmtDesignData)
        {
            // Takes the earlier start and the later end: if this record covers days 10 to 20 and
            // the saved one covers days 5 to 15, the result covers days 5 to 20.
            var startDateToconsider = this.StartDate < savedCpmtDesignData.StartDate ? this.StartDate : savedCpmtDesignData.StartDate;
            var endDateToConsider = this.EndDate > savedCpmtDesignData.EndDate ? this.EndDate : savedCpmtDesignData.EndDate;
            this.StartDate = startDateToconsider;
            this.EndDate = endDateToConsider;
            // Taking the saved Id gives this record the saved record's document identity in place
            // of the Guid set by the constructor.
            this.Id = savedCpmtDesignData.Id;
            // The saved time zone is used only when this record has none; if neither has one, it
            // stays null.
            this.TimeZoneId = this.TimeZoneId.HasValue ? this.TimeZoneId : savedCpmtDesignData.TimeZoneId;
        }
    }
}
