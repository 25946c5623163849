/*
 * Describes one row of a tank inventory list: tank identity, fill level, reorder and order state,
 * controller, billing and product details, an attached reading, and a maintenance window. Almost
 * everything is a settable property. Two read-only properties derive display text for the order
 * time and whether maintenance is active now.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class InventoryListModel
    {
        #region API response Properties
        public string TankID { get; set; }
        public string CustomerName { get; set; }
        public string TankName { get; set; }
        public string TankNo { get; set; }
        /// <summary>
        /// RatedCapacity, TankMax and TankPercentageFull are float here, unlike the nullable double
        /// capacity in InventoryDetailsModel, so they carry only about seven significant digits.
        /// </summary>
        public float RatedCapacity { get; set; }

        public float TankMax { get; set; }
        public float TankPercentageFull { get; set; }
        public int Status { get; set; }
        public int TotalRowCount { get; set; }
        public bool AllowReorder { get; set; }
        public bool OpenOrderPresent { get; set; }
        public bool SapOrderPresent { get; set; }
        public DateTime OrderedAt { get; set; }
        /// <summary>
        /// Joins the culture's month-day pattern ("m"), the year and the short time pattern ("t"),
        /// all in the current culture. An unset OrderedAt is DateTime.MinValue, so it renders year
        /// 1 rather than throwing.
        /// </summary>
        public string OrderatLongDateTime
        {
            get { return OrderedAt.ToString("m") + " " + OrderedAt.Year + " " + OrderedAt.ToString("t"); }
        }
        public bool OrderError { get; set; }
        public string OrderText { get; set; }
        public string OrderStatus { get; set; }
        public int DaysLeftMin { get; set; }
        public int DaysLeftMax { get; set; }
        public string ActiveAlert { get; set; }
        public int ControllerType { get; set; }
        public string ControllerNumber { get; set; }
        public string BANumber { get; set; }
        public string BAType { get; set; }
        public DateTime BAExpDate { get; set; }
        #endregion

        #region API request Properties
        public string DaysLefttoEmptyColHdr { get; set; }
        public string LastReadingVolume { get; set; }
        public int TankType { get; set; }
        #endregion
        public string ParentCompanyName { get; set; }


        public long OrderNumber { get; set; }
        public string OrderedStatus { get; set; }
        public DateTime OrderEntryDate { get; set; }
        public DateTime OrderShipDate { get; set; }
        public DateTime OrderDeliveryDate { get; set; }
        public string OrderProduct { get; set; }
        public string OrderQuantity { get; set; }
        public string OrderUnit { get; set; }
        public InventoryReadingModel ReadingDetail { get; set; }
        public int FacilityId { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string BaseUnit { get; set; }
        public string SubUnit { get; set; }
        public string ReadingUnit { get; set; }
        public bool BillingInfoExists { get; set; }
        public bool IsAutoReOrder { get; set; }
        public DateTime MaintenanceStartDate { get; set; }
        public DateTime MaintenanceEndDate { get; set; }
        /// <summary>
        /// True only while the local current time lies strictly between MaintenanceStartDate and
        /// MaintenanceEndDate. Both bounds are exclusive, and DateTimeKind is ignored because raw
        /// ticks are compared.
        /// </summary>
        public bool MaintenanceFlag
        {
            get
            {
                // With both dates unset (DateTime.MinValue), the start test passes but the end
                // test fails, so the flag is false. An end earlier than the start also always
                // gives false.
                if (DateTime.Now.Ticks > MaintenanceStartDate.Ticks)
                {
                    if (DateTime.Now.Ticks < MaintenanceEndDate.Ticks)
                        return true;
                }
                return false;
            }
        }
        public string ManageEmpList { get; set; }
        public int ControllerID { get; set; }
        public string PackageCode { get; set; }
        public bool IsTankAccepted { get; set; }
        public bool IsUserManagedTank { get; set; }
        public int SystemID { get; set; }
        public bool EnableAutoReOrder { get; set; }

        public InventoryListModel()
        {

        }
    }
}
