using Bratero.IndustrialPlatform.Library.Model.Common;


namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Details of heat exchanger based on risk and stress index
    /// </summary>
    public class HeatExchangerRiskAndStressIndexDetails
    {

        /// <summary>
        /// All fields are nullable so partial equipment records can still be shown.
        /// </summary>
        public ReferenceData? Site { get; set; } // Reference data for the site
        public ReferenceData? CoolingTower { get; set; } // Reference data for the cooling tower
        public ReferenceData? HeatExchanger { get; set; } // Reference data for the heat exchanger
        public ReferenceData? HeatExchangerType { get; set; } // Reference data for the heat exchanger type
        public string? Metallurgy { get; set; } // Metallurgy information
        /// <summary>
        /// Each numeric quantity has a separate unit string; the number has no meaning without its
        /// matching unit field.
        /// </summary>
        public double? HeatExchangerArea { get; set; } // Area of the heat exchanger
        public string? HeatExchangerAreaUom { get; set; } // Unit of measurement for the heat exchanger area
        public bool? IsBimetallic { get; set; } // Indicates if the heat exchanger is bimetallic
        public double? RiskIndex { get; set; } // Risk index of the heat exchanger
        public double? StressIndex { get; set; } // Stress index of the heat exchanger
        public string? HeatExchangerOrientation { get; set; } // Orientation of the heat exchanger
        public int? NumberOfPasses { get; set; } // Number of passes in the heat exchanger
        public bool? BackwashCapable { get; set; } // Indicates if the heat exchanger is capable of backwashing
        public string? Elevation { get; set; } // Elevation of the heat exchanger
        public string? TubeType { get; set; } // Type of tubes used in the heat exchanger
        public int? HeatExchangersInBank { get; set; } // Number of heat exchangers in a bank
        public string? Passivation { get; set; } // Passivation information
        /// <summary>
        /// Velocity, skin temperature and heat flux each pair with a unit field below them.
        /// </summary>
        public double? WaterVelocity { get; set; } // Water velocity through the heat exchanger
        public string? WaterVelocityUom { get; set; } // Unit of measurement for the water velocity
        public double? SkinTemp { get; set; } // Skin temperature of the heat exchanger
        public string? SkinTempUom { get; set; } // Unit of measurement for the skin temperature
        public double? HeatFlux { get; set; } // Heat flux through the heat exchanger
        public string? HeatFluxUom { get; set; } // Unit of measurement for the heat flux
        public DateTime? HeatExchangerLatestSurveyDate { get; set; } // Date of the latest survey for the heat exchanger
        /// <summary>
        /// DSArea has no unit field of its own, unlike the other measured values.
        /// </summary>
        public double? DSArea { get; set; }

    }
}
