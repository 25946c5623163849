using System;
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Omni.PredictiveModel
{
    /// <summary>
    /// OMNIPedictiveModelCsv
    /// </summary>
    public class OMNIPedictiveModelCsv
    {
        /// <summary>
        /// Gets or sets the context identifier.
        /// </summary>
        /// <value>
        /// The context identifier.
        /// </value>
        [DisplayName("ContextId")]
        public long? ContextId { get; set; }

        /// <summary>
        /// Gets or sets the date time.
        /// </summary>
        /// <value>
        /// The date time.
        /// </value>
        [DisplayName("DateTime")]
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Gets or sets the net production.
        /// </summary>
        /// <value>
        /// The net production.
        /// </value>
        [DisplayName("Net Production")]
        public double? NetProduction { get; set; }

        /// <summary>
        /// Gets or sets the back pressure.
        /// </summary>
        /// <value>
        /// The back pressure.
        /// </value>
        [DisplayName("Back Pressure")]
        public double? BackPressure { get; set; }

        /// <summary>
        /// Gets or sets the TTD.
        /// </summary>
        /// <value>
        /// The TTD.
        /// </value>
        [DisplayName("TTD")]
        public double? TTD { get; set; }

        /// <summary>
        /// Gets or sets the tr.
        /// </summary>
        /// <value>
        /// The tr.
        /// </value>
        [DisplayName("TR")]
        public double? TR { get; set; }

        /// <summary>
        /// Gets or sets the cooling water inlet temp.
        /// </summary>
        /// <value>
        /// The cooling water inlet temp.
        /// </value>
        [DisplayName("Cooling Water Inlet Temp")]
        public double? CoolingWaterInletTemp { get; set; }

        /// <summary>
        /// Gets or sets the current uactual.
        /// </summary>
        /// <value>
        /// The current uactual.
        /// </value>
        [DisplayName("Current Uactual")]
        public double? CurrentUactual { get; set; }

        /// <summary>
        /// Gets or sets the actual total steam enthalpy h.
        /// </summary>
        /// <value>
        /// The actual total steam enthalpy h.
        /// </value>
        [DisplayName("Actual Total Steam Enthalpy H")]
        public double? ActualTotalSteamEnthalpyH { get; set; }

        /// <summary>
        /// Gets or sets the hotwell condensate do.
        /// </summary>
        /// <value>
        /// The hotwell condensate do.
        /// </value>
        [DisplayName("Hotwell / Condensate DO")]
        public double? HotwellCondensateDO { get; set; }

        /// <summary>
        /// Gets or sets the cooling water flow.
        /// </summary>
        /// <value>
        /// The cooling water flow.
        /// </value>
        [DisplayName("Cooling Water Flow")]
        public double? CoolingWaterFlow { get; set; }

        /// <summary>
        /// Gets or sets the percent of full load.
        /// </summary>
        /// <value>
        /// The percent of full load.
        /// </value>
        [DisplayName("Percent of Full Load %")]
        public double? PercentofFullLoad { get; set; }

        /// <summary>
        /// Gets or sets the bp penalty.
        /// </summary>
        /// <value>
        /// The bp penalty.
        /// </value>
        [DisplayName("BP Penalty")]
        public double? BPPenalty { get; set; }

        /// <summary>
        /// Gets or sets the cooling water outlet temp.
        /// </summary>
        /// <value>
        /// The cooling water outlet temp.
        /// </value>
        [DisplayName("Cooling Water Outlet Temp")]
        public double? CoolingWaterOutletTemp { get; set; }

        /// <summary>
        /// Gets or sets the heat duty.
        /// </summary>
        /// <value>
        /// The heat duty.
        /// </value>
        [DisplayName("Heat Duty")]
        public double? HeatDuty { get; set; }

        /// <summary>
        /// Gets or sets the heat rate penalty.
        /// </summary>
        /// <value>
        /// The heat rate penalty.
        /// </value>
        [DisplayName("Heat Rate Penalty %")]
        public double? HeatRatePenalty { get; set; }

        /// <summary>
        /// Gets or sets the m whr penalty.
        /// </summary>
        /// <value>
        /// The m whr penalty.
        /// </value>
        [DisplayName("MW/hr Penalty")]
        public double? MWhrPenalty { get; set; }

        /// <summary>
        /// Gets or sets the cooling water velocity.
        /// </summary>
        /// <value>
        /// The cooling water velocity.
        /// </value>
        [DisplayName("Cooling Water Velocity")]
        public double? CoolingWaterVelocity { get; set; }

        /// <summary>
        /// Gets or sets the effective turbine steam flow.
        /// </summary>
        /// <value>
        /// The effective turbine steam flow.
        /// </value>
        [DisplayName("Effective Turbine Steam Flow")]
        public double? EffectiveTurbineSteamFlow { get; set; }

        /// <summary>
        /// Gets or sets the hotwell temp1.
        /// </summary>
        /// <value>
        /// The hotwell temp1.
        /// </value>
        [DisplayName("Hotwell Temp #1")]
        public double? HotwellTemp1 { get; set; }

        /// <summary>
        /// Gets or sets the plant fuel source.
        /// </summary>
        /// <value>
        /// The plant fuel source.
        /// </value>
        [DisplayName("PlantFuelSource")]
        public string PlantFuelSource { get; set; }

        /// <summary>
        /// Gets or sets the type of the plant.
        /// </summary>
        /// <value>
        /// The type of the plant.
        /// </value>
        [DisplayName("PlantType")]
        public string PlantType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [null flag].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [null flag]; otherwise, <c>false</c>.
        /// </value>
        [DisplayName("Null Flag")]
        public bool NullFlag { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [parameter outlier flag].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [parameter outlier flag]; otherwise, <c>false</c>.
        /// </value>
        [DisplayName("Parameter Outlier Flag")]
        public bool ParameterOutlierFlag { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [plant load outlier flag].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [plant load outlier flag]; otherwise, <c>false</c>.
        /// </value>
        [DisplayName("Plant Load Outlier Flag")]
        public bool PlantLoadOutlierFlag { get; set; }
    }
}
