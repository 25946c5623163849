/*
 * Stored settings for one dashboard of a service type: its name and numeric id alongside a string
 * Id, default-view and delete flags, and audit fields in which only CreatedBy is non-nullable.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Common
{
    public class DashboardConfiguration
    {
        public string Id { get; set; }

        public int ServiceTypeId { get; set; }

        public string DashboardName { get; set; }

        public int DashboardId { get; set; }

        public bool IsDefaultView { get; set; }

        public bool IsDelete { get; set; }

        public DateTime? CreatedOn { get; set; }

        public long CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public long? ModifiedBy { get; set; }
    }
}
