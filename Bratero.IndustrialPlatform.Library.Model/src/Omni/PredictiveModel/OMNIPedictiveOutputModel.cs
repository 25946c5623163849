namespace Bratero.IndustrialPlatform.Library.Model.Omni.PredictiveModel
{
    using System.ComponentModel;

    /// <summary>
    /// OMNIPedictiveOutputModel
    /// </summary>
    /// <seealso cref="Bratero.IndustrialPlatform.Library.Model.Omni.PredictiveModel.OMNIPedictiveModelCsv" />
    public class OMNIPedictiveOutputModel:OMNIPedictiveModelCsv
    {
        /// <summary>
        /// Gets or sets the name of the issue name predicted.
        /// </summary>
        /// <value>
        /// The name of the issue name predicted.
        /// </value>
        [DisplayName("Issue Category")]
        public string IssueNamePredicted { get; set; }

        /// <summary>
        /// Gets or sets the no issue.
        /// </summary>
        /// <value>
        /// The no issue.
        /// </value>
        [DisplayName("No Issue")]
        public double? NoIssue { get; set; }

        /// <summary>
        /// Gets or sets the scaling.
        /// </summary>
        /// <value>
        /// The scaling.
        /// </value>
        [DisplayName("Scaling")]
        public double? Scaling { get; set; }

        /// <summary>
        /// Gets or sets the microbial fouling.
        /// </summary>
        /// <value>
        /// The microbial fouling.
        /// </value>
        [DisplayName("Microbial Fouling")]
        public double? MicrobialFouling { get; set; }

        /// <summary>
        /// Gets or sets the macrofouling.
        /// </summary>
        /// <value>
        /// The macrofouling.
        /// </value>
        [DisplayName("Macrofouling")]
        public double? Macrofouling { get; set; }

        /// <summary>
        /// Gets or sets the high cw inlet temp.
        /// </summary>
        /// <value>
        /// The high cw inlet temp.
        /// </value>
        [DisplayName("High CW Inlet Temp")]
        public double? HighCWInletTemp { get; set; }

        /// <summary>
        /// Gets or sets the low cooling water flow.
        /// </summary>
        /// <value>
        /// The low cooling water flow.
        /// </value>
        [DisplayName("Low Cooling Water Flow")]
        public double? LowCoolingWaterFlow { get; set; }

        /// <summary>
        /// Gets or sets the airinleakage.
        /// </summary>
        /// <value>
        /// The airinleakage.
        /// </value>
        [DisplayName("Air In leakage")]
        public double? Airinleakage { get; set; }

        /// <summary>
        /// Gets or sets the subcooling.
        /// </summary>
        /// <value>
        /// The subcooling.
        /// </value>
        [DisplayName("Subcooling")]
        public double? Subcooling { get; set; }

        /// <summary>
        /// Gets or sets the name of the model.
        /// </summary>
        /// <value>
        /// The name of the model.
        /// </value>
        [DisplayName("Model Name")]
        public string ModelName { get; set; }

        /// <summary>
        /// Gets or sets the alarm duration.
        /// </summary>
        /// <value>
        /// The alarm duration.
        /// </value>
        [DisplayName("Alarm Duration")]
        public string AlarmDuration { get; set; }

        /// <summary>
        /// Gets or sets the alarm category.
        /// </summary>
        /// <value>
        /// The alarm category.
        /// </value>
        [DisplayName("Alarm Category")]
        public string AlarmCategory { get; set; }

        /// <summary>
        /// Gets or sets the actual total steam enthalpy h importance.
        /// </summary>
        /// <value>
        /// The actual total steam enthalpy h importance.
        /// </value>
        [DisplayName("Actual Total Steam Enthalpy H Importance")]
        public double? ActualTotalSteamEnthalpyHImportance { get; set; }

        /// <summary>
        /// Gets or sets the back pressure importance.
        /// </summary>
        /// <value>
        /// The back pressure importance.
        /// </value>
        [DisplayName("Back Pressure Importance")]
        public double? BackPressureImportance { get; set; }

        /// <summary>
        /// Gets or sets the bp penalty importance.
        /// </summary>
        /// <value>
        /// The bp penalty importance.
        /// </value>
        [DisplayName("BP Penalty Importance")]
        public double? BPPenaltyImportance { get; set; }

        /// <summary>
        /// Gets or sets the cooling water flow importance.
        /// </summary>
        /// <value>
        /// The cooling water flow importance.
        /// </value>
        [DisplayName("Cooling Water Flow Importance")]
        public double? CoolingWaterFlowImportance { get; set; }

        /// <summary>
        /// Gets or sets the cooling water inlet temp importance.
        /// </summary>
        /// <value>
        /// The cooling water inlet temp importance.
        /// </value>
        [DisplayName("Cooling Water Inlet Temp Importance")]
        public double? CoolingWaterInletTempImportance { get; set; }

        /// <summary>
        /// Gets or sets the cooling water outlet temp importance.
        /// </summary>
        /// <value>
        /// The cooling water outlet temp importance.
        /// </value>
        [DisplayName("Cooling Water Outlet Temp Importance")]
        public double? CoolingWaterOutletTempImportance { get; set; }


        /// <summary>
        /// Gets or sets the cooling water velocity importance.
        /// </summary>
        /// <value>
        /// The cooling water velocity importance.
        /// </value>
        [DisplayName("Cooling Water Velocity Importance")]
        public double? CoolingWaterVelocityImportance { get; set; }

        /// <summary>
        /// Gets or sets the effective turbine steam flow importance.
        /// </summary>
        /// <value>
        /// The effective turbine steam flow importance.
        /// </value>
        [DisplayName("Effective Turbine Steam Flow Importance")]
        public double? EffectiveTurbineSteamFlowImportance { get; set; }

        /// <summary>
        /// Gets or sets the heat duty importance.
        /// </summary>
        /// <value>
        /// The heat duty importance.
        /// </value>
        [DisplayName("Heat Duty Importance")]
        public double? HeatDutyImportance { get; set; }

        /// <summary>
        /// Gets or sets the heat rate penalty importance.
        /// </summary>
        /// <value>
        /// The heat rate penalty importance.
        /// </value>
        [DisplayName("Heat Rate Penalty % Importance")]
        public double? HeatRatePenaltyImportance { get; set; }

        /// <summary>
        /// Gets or sets the hotwell condensate do importance.
        /// </summary>
        /// <value>
        /// The hotwell condensate do importance.
        /// </value>
        [DisplayName("Hotwell / Condensate DO Importance")]
        public double? HotwellCondensateDOImportance { get; set; }

        /// <summary>
        /// Gets or sets the hotwell temp1 importance.
        /// </summary>
        /// <value>
        /// The hotwell temp1 importance.
        /// </value>
        [DisplayName("Hotwell Temp #1 Importance")]
        public double? HotwellTemp1Importance { get; set; }

        /// <summary>
        /// Gets or sets the m whr penalty importance.
        /// </summary>
        /// <value>
        /// The m whr penalty importance.
        /// </value>
        [DisplayName("MW/hr Penalty Importance")]
        public double? MWhrPenaltyImportance { get; set; }

        /// <summary>
        /// Gets or sets the tr importance.
        /// </summary>
        /// <value>
        /// The tr importance.
        /// </value>
        [DisplayName("TR Importance")]
        public double? TRImportance { get; set; }

        /// <summary>
        /// Gets or sets the ttd importance.
        /// </summary>
        /// <value>
        /// The ttd importance.
        /// </value>
        [DisplayName("TTD Importance")]
        public double? TTDImportance { get; set; }        
    }
}
