/*
 * Data holder for an offline asset: site, asset, port and DsCpId identifiers, the measurement
 * instance it starts from, an offline day count, a list of Span values and a StartOn/EndOn window.
 * The seven-argument constructor chains to the five-argument one, so the identifiers are set
 * before StartOn and EndOn.
 */
using Bratero.CorePlatform.Library.Entity.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry
{
    public class AutoOfflineAssetDetail
    {
        public long SiteCpId { get; set; }
        public long AssetCpId { get; set; }
        public long PortCpId { get; set; }
        /// <summary>
        /// FromMeasurementInstanceId and DsCpId start at 0 unless a constructor sets them, and the
        /// other ids also default to 0.
        /// </summary>
        public long FromMeasurementInstanceId { get; set; } = 0;
        public long DsCpId { get; set; } = 0;
        public double OfflineNoOfDays { get; set; }
        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        public List<Span> Span { get; set; }
        public AutoOfflineAssetDetail()
        { 
        
        }
        public AutoOfflineAssetDetail(long fromMeasurementInstanceId,
                            long siteCpId,
                            long assetCpId,
                            long portCpId,
                            long dsCpId)
        {
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            this.SiteCpId = siteCpId;
            this.AssetCpId = assetCpId;
            this.PortCpId = portCpId;
            this.DsCpId = dsCpId;
            
        }
        /// <summary>
        /// With the parameterless or five-argument constructor, StartOn and EndOn stay at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartOn { get; set; }
        public DateTime EndOn { get; set; }      
        public AutoOfflineAssetDetail(long fromMeasurementInstanceId,
                          long siteCpId,
                          long assetCpId,
                          long portCpId,
                          long dsCpId,
                          DateTime startOn,
                          DateTime endOn):this(fromMeasurementInstanceId,
                            siteCpId,
                            assetCpId,
                            portCpId,
                            dsCpId)
        {
            this.StartOn = startOn;
            this.EndOn = endOn;  
    }
    }
}
