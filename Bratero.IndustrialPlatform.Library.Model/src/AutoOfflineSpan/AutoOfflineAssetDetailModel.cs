/*
 * Adds a start and end time to the fields inherited from AutoOfflineAssetDetail. The parameterless
 * constructor leaves everything at defaults, while the full constructor fills five inherited ids
 * and both times.
 */
using Bratero.CorePlatform.Library.Model.Telemetry;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.AutoOfflineSpan
{
    public class AutoOfflineAssetDetailModel : AutoOfflineAssetDetail
    {
        public DateTime StartOn { get; set; }

        public DateTime EndOn { get; set; }

        public AutoOfflineAssetDetailModel()
        {

        }

        /// <summary>
        /// Does not check that startOn is before endOn, so callers must supply times in that order
        /// if it matters.
        /// </summary>
        public AutoOfflineAssetDetailModel(long fromMeasurementInstanceId, long siteCpId, long assetCpId, long portCpId, long dsCpId, DateTime startOn, DateTime endOn)
        {
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            SiteCpId = siteCpId;
            AssetCpId = assetCpId;
            PortCpId = portCpId;
            DsCpId = dsCpId;
            StartOn = startOn;
            EndOn = endOn;
        }
    }
}
