namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for ManualTankData
    /// </summary>
    public class ManualTankData : ManualTankDataEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public ManualTankData()
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="tankStatusId">The Tank Status ID</param>
        /// <param name="tankOrder">The Tank Order</param>
        /// <param name="tankSafety">The Tank Safety</param>
        /// <param name="tankVolume">The Tank Volume</param>
        /// <param name="tankSerial">The Tank Serial number</param>
        /// <param name="orderVolume">The Order Volume</param>
        /// <param name="componentId">The Component Id</param>
        /// <param name="isOneTimeOrderAlert">If set True, then send email or notification on Order alert</param>
        /// <param name="isOneTimeSafetyAlert">If set True, then send email or notification on Safety alert</param>
        /// <param name="highFeedRate">Value of High Feed Rate</param>
        /// <param name="lowFeedRate">Value of Low Feed Rate</param>
        /// <param name="highFeedRateAlert">If true, then it will raise an alert when data received is greater than High feed rate</param>
        /// <param name="lowFeedRateAlert">If true, then it will raise an alert when data received is lower than low feed rate</param>
        /// <param name="locationId">The Location Id</param>
        /// <param name="customerId">The Customer Id</param>
        /// <param name="soldTo">The Sold-To code</param>
        /// <param name="shipTo">The Ship-To code</param>
        /// <param name="facilityName">The Facility Name</param>
        /// <param name="subSystemName">The SubSystem Name</param>
        /// <param name="systemName">The System Naem</param>
        /// <param name="customerName">The Customer Name</param>
        /// <param name="keyAccountName">Key Account name</param>
        /// <param name="keyAccountCode">Key Account Code</param>
        /// <param name="deliveryLeadTimeDays">The Delivery Lead time in Days</param>
        /// <param name="baNumber">BA Number</param>
        /// <param name="billTo">Bill To code</param>
        /// <param name="poNumber">PO Number</param>
        /// <param name="unLoadingPoint">The Unloading point</param>
        public ManualTankData(short tankStatusId, float tankOrder, float tankSafety, float tankVolume, string tankSerial, float orderVolume, int componentId, bool isOneTimeOrderAlert, bool isOneTimeSafetyAlert, float highFeedRate, float lowFeedRate, bool highFeedRateAlert, bool lowFeedRateAlert, int locationId, int customerId, string soldTo, string shipTo, string facilityName, string subSystemName, string systemName, string customerName, string keyAccountName, string keyAccountCode, double deliveryLeadTimeDays, string baNumber, string billTo, string poNumber, string unLoadingPoint) : base(tankStatusId, tankOrder, tankSafety, tankVolume, tankSerial, orderVolume, componentId, isOneTimeOrderAlert, isOneTimeSafetyAlert, highFeedRate, lowFeedRate, highFeedRateAlert, lowFeedRateAlert, locationId, customerId, soldTo, shipTo, facilityName, subSystemName, systemName, customerName, keyAccountName, keyAccountCode, deliveryLeadTimeDays, baNumber, billTo, poNumber, unLoadingPoint)
        {
        }
    }
}
