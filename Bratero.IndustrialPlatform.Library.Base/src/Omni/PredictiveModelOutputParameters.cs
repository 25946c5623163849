namespace Bratero.IndustrialPlatform.Library.Base.Omni
{
    /// <summary>
    /// Enum for predictive model ouput parameters
    /// </summary>
    public enum PredictiveModelOutputParameters
    {
        /// <summary>
        /// Scaling
        /// </summary>
        Scaling,

        /// <summary>
        /// Microbial fouling
        /// </summary>
        MicrobialFouling,

        /// <summary>
        /// Macrofouling
        /// </summary>
        Macrofouling,

        /// <summary>
        /// High cooling water inlet temperature
        /// </summary>
        HighCWInletTemp,

        /// <summary>
        /// Low cooling water flow
        /// </summary>
        LowCoolingWaterFlow,

        /// <summary>
        /// Air inleakage
        /// </summary>
        Airinleakage,

        /// <summary>
        /// Subcooling
        /// </summary>
        Subcooling,

        /// <summary>
        /// Model name
        /// </summary>
        ModelName,

        /// <summary>
        /// Alarm duration
        /// </summary>
        AlarmDuration,

        /// <summary>
        /// Alarm category
        /// </summary>
        AlarmCategory,

        /// <summary>
        /// ActualTotalSteamEnthalpyHImportance
        /// </summary>
        ActualTotalSteamEnthalpyHImportance,

        /// <summary>
        /// BackPressureImportance
        /// </summary>
        BackPressureImportance,

        /// <summary>
        /// BPPenaltyImportance
        /// </summary>
        BPPenaltyImportance,

        /// <summary>
        /// CoolingWaterFlowImportance
        /// </summary>
        CoolingWaterFlowImportance,

        /// <summary>
        /// CoolingWaterInletTempImportance
        /// </summary>
        CoolingWaterInletTempImportance,

        /// <summary>
        /// CoolingWaterOutletTempImportance
        /// </summary>
        CoolingWaterOutletTempImportance,

        /// <summary>
        /// CoolingWaterVelocityImportance
        /// </summary>
        CoolingWaterVelocityImportance,

        /// <summary>
        /// EffectiveTurbineSteamFlowImportance
        /// </summary>
        EffectiveTurbineSteamFlowImportance,

        /// <summary>
        /// HeatDutyImportance
        /// </summary>
        HeatDutyImportance,

        /// <summary>
        /// HeatRatePenaltyImportance
        /// </summary>
        HeatRatePenaltyImportance,

        /// <summary>
        /// HotwellCondensateDOImportance
        /// </summary>
        HotwellCondensateDOImportance,

        /// <summary>
        /// HotwellTemp1Importance
        /// </summary>
        HotwellTemp1Importance,

        /// <summary>
        /// MWhrPenaltyImportance
        /// </summary>
        MWhrPenaltyImportance,

        /// <summary>
        /// TRImportance
        /// </summary>
        TRImportance,

        /// <summary>
        /// TTDImportance
        /// </summary>
        TTDImportance,
    }
}
