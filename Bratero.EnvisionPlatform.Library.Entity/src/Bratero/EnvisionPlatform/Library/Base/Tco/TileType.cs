namespace Bratero.EnvisionPlatform.Library.Base.Tco
{
    /// <summary>
    /// The eROI tile of a TCO setup; each member is named after the parameter ids the tile shows
    /// (e.g. eROISavedWater, eROISavedWater_Cost, eROISavedWater_Percent).
    /// </summary>
    public enum TileType
    {
        eROISavedWater,
        eROIReducedWaste,
        eROIAssetLife,
        eROISavedEnergy,
        eROIAirQuality,
        eROIReliability,
        eROIProductivity,
        eROIProfitability,
        eROIReducedCost
    }
}
