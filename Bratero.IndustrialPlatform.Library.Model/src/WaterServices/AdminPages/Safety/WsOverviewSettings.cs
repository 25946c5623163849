/*
 * Holds a safety overview's enabled system types, WsRygThreshold list and distribution ranges, and
 * can be built from FED settings. For a non-null source, that conversion produces exactly two
 * thresholds, Performance then Compliance, labelled with their KpiType descriptions. Their
 * boundaries are filled from the incoming status rows.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsOverviewSettings
    {
        public WsEnabledSystemType EnabledSystemTypes { get; set; }
        public List<WsRygThreshold> RagThresholds { get; set; }
        public List<WsDistributionRange> DistributionRanges { get; set; } = new List<WsDistributionRange>();

        public WsOverviewSettings()
        {
        }

        public WsOverviewSettings(WsEnabledSystemType enabledSystemTypes, List<WsRygThreshold> ragThresholds, List<WsDistributionRange> distributionRanges)
        {
            EnabledSystemTypes = enabledSystemTypes;
            RagThresholds = ragThresholds;
            DistributionRanges = distributionRanges;
        }

        public WsOverviewSettings(FEDWsOverviewSettings FedWsOverviewSettings)
        {
            // With a null source, EnabledSystemTypes and RagThresholds stay null and
            // DistributionRanges keeps its empty list.
            if (FedWsOverviewSettings != null)
            {
                EnabledSystemTypes = FedWsOverviewSettings.EnabledSystemTypes;
                var fedWsRygThrDefValues = new List<WsRygThreshold>()
                {
                    new WsRygThreshold()
                    {
                     KpiType = EnumDescripions.GetDescription(KpiType.Performance)
                    },
                    new WsRygThreshold()
                    {
                     KpiType=EnumDescripions.GetDescription(KpiType.Compliance)
                    }

                };
                if (FedWsOverviewSettings.RagThresholds != null && FedWsOverviewSettings.RagThresholds.Count > 0)
                {
                    foreach (var rgTS in FedWsOverviewSettings.RagThresholds)
                    {
                        foreach (var fedWsRygThresholDefValue in fedWsRygThrDefValues)
                        {
                            // Only a row whose status is Red in any casing and whose Id is 1 feeds
                            // ThresholdRedAmber, and only Green with Id 3 feeds
                            // ThresholdAmberGreen. Other rows are ignored, and a later matching
                            // row overwrites an earlier one. Example: rows red/1 and GREEN/3 give
                            // the Performance threshold the first row's Performance as red-amber
                            // and the second row's as amber-green; the Compliance threshold takes
                            // the two rows' Compliance values the same way.
                            if (string.Equals(rgTS.Status, "Red", System.StringComparison.OrdinalIgnoreCase) && rgTS.Id == 1)
                            {
                                if (fedWsRygThresholDefValue.KpiType.Equals(EnumDescripions.GetDescription(KpiType.Performance)))
                                {
                                    fedWsRygThresholDefValue.ThresholdRedAmber = rgTS.Performance;
                                }

                                else if (fedWsRygThresholDefValue.KpiType.Equals(EnumDescripions.GetDescription(KpiType.Compliance)))
                                {
                                    fedWsRygThresholDefValue.ThresholdRedAmber = rgTS.Compliance;
                                }
                            }
                            else if (string.Equals(rgTS.Status, "Green", System.StringComparison.OrdinalIgnoreCase) && rgTS.Id == 3)
                            {
                                if (fedWsRygThresholDefValue.KpiType.Equals(EnumDescripions.GetDescription(KpiType.Performance)))
                                {
                                    fedWsRygThresholDefValue.ThresholdAmberGreen = rgTS.Performance;
                                }
                                else if (fedWsRygThresholDefValue.KpiType.Equals(EnumDescripions.GetDescription(KpiType.Compliance)))
                                {
                                    fedWsRygThresholDefValue.ThresholdAmberGreen = rgTS.Compliance;
                                }
                            }
                        }
                    }                    
                }
                // When the source list is null or empty, both thresholds still appear, with both
                // boundary strings null.
                RagThresholds = fedWsRygThrDefValues;
                // The source ranges replace the initial empty list, so a null source list leaves
                // DistributionRanges null.
                DistributionRanges = FedWsOverviewSettings.DistributionRanges;
            }
        }
    }
}
