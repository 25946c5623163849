
/*
 * Holds one mapping that pairs a source sold-to/ship-to with an Oclan sold-to/ship-to, each with
 * its own combined CP id, plus a start/end window and two flags. The positional constructor fills
 * every property, while the parameterless one leaves defaults for object initializers or
 * deserializers.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Demo
{
    /// <summary>
    /// DemoCpIds.
    /// </summary>
    public class DemoCpIds
    {
        public long DatasourceMapId { get; set; }
        public string SourceSoldTo { get; set; }
        public string SourceShipTo { get; set; }
        public long SourceSoldToShipToCpId { get; set; }
        public string OclanSoldTo { get; set; }
        public string OclanShipTo { get; set; }
        public long OclanSoldToShipToCpId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool UseDateRange { get; set; }
        public bool IsActive { get; set; }

        public DemoCpIds()
        {
        }

        public DemoCpIds(long datasouceId, string sourceSold, string sourceShip, long sourceCpId, string oclanSold, string oclanShip, long oclanCpId, DateTime start, DateTime end, bool useDateRange, bool isActive)
        {
            // The datasouceId argument lands in DatasourceMapId; every other argument maps
            // one-to-one to the property in the same position.
            DatasourceMapId = datasouceId;
            SourceSoldTo = sourceSold;
            SourceShipTo = sourceShip;
            SourceSoldToShipToCpId = sourceCpId;
            OclanSoldTo = oclanSold;
            OclanShipTo = oclanShip;
            OclanSoldToShipToCpId = oclanCpId;
            StartDate = start;
            EndDate = end;
            UseDateRange = useDateRange;
            IsActive = isActive;
        }
    }
}
