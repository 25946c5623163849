
/*
 * Flattens one tank's level, order and safety figures, feed rates, alert flags and the location,
 * customer and account fields into a single settable record. The full constructor copies all 28
 * arguments in declaration order and checks none of them.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ManualTankData details.
    /// </summary>
    public class ManualTankDataEntity
    {
        /// <summary>
        /// A short whose values are not interpreted in this class.
        /// </summary>
        public short TankStatusId { get; set; }

        /// <summary>
        /// TankOrder, TankSafety, TankVolume, OrderVolume and the two feed rates are float, which
        /// holds about seven significant digits. For example, 16777217 is stored as 16777216.
        /// </summary>
        public float TankOrder { get; set; }

        public float TankSafety { get; set; }

        public float TankVolume { get; set; }

        public string TankSerial { get; set; }

        public float OrderVolume { get; set; }

        public int ComponentId { get; set; }

        /// <summary>
        /// The two one-time alert flags and the two feed-rate alert flags are four independent
        /// bools; nothing here keeps them consistent with the thresholds.
        /// </summary>
        public bool IsOneTimeOrderAlert { get; set; }

        public bool IsOneTimeSafetyAlert { get; set; }

        public float HighFeedRate { get; set; }

        public float LowFeedRate { get; set; }

        public bool HighFeedRateAlert { get; set; }

        public bool LowFeedRateAlert { get; set; }

        public int LocationId { get; set; }

        public int CustomerId { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public string FacilityName { get; set; }

        public string SubSystemName { get; set; }

        public string SystemName { get; set; }

        public string CustomerName { get; set; }

        public string KeyAccountName { get; set; }

        public string KeyAccountCode { get; set; }

        /// <summary>
        /// The only double among the numeric measures, so it keeps full double precision while the
        /// float fields do not.
        /// </summary>
        public double DeliveryLeadTimeDays { get; set; }

        public string BaNumber { get; set; }

        public string BillTo { get; set; }

        public string PoNumber { get; set; }

        public string UnLoadingPoint { get; set; }

        public ManualTankDataEntity()
        {
        }

        /// <summary>
        /// Several neighbouring parameters share a type: three floats, pairs of bools and eight
        /// strings in a row from soldTo to keyAccountCode. Swapping two of them compiles silently,
        /// so named arguments are the way to keep the mapping right.
        /// </summary>
        public ManualTankDataEntity(short tankStatusId, float tankOrder, float tankSafety, float tankVolume, string tankSerial, float orderVolume, int componentId, bool isOneTimeOrderAlert, bool isOneTimeSafetyAlert, float highFeedRate, float lowFeedRate, bool highFeedRateAlert, bool lowFeedRateAlert, int locationId, int customerId, string soldTo, string shipTo, string facilityName, string subSystemName, string systemName, string customerName, string keyAccountName, string keyAccountCode, double deliveryLeadTimeDays, string baNumber, string billTo, string poNumber, string unLoadingPoint)
        {
            TankStatusId = tankStatusId;
            TankOrder = tankOrder;
            TankSafety = tankSafety;
            TankVolume = tankVolume;
            TankSerial = tankSerial;
            OrderVolume = orderVolume;
            ComponentId = componentId;
            IsOneTimeOrderAlert = isOneTimeOrderAlert;
            IsOneTimeSafetyAlert = isOneTimeSafetyAlert;
            HighFeedRate = highFeedRate;
            LowFeedRate = lowFeedRate;
            HighFeedRateAlert = highFeedRateAlert;
            LowFeedRateAlert = lowFeedRateAlert;
            LocationId = locationId;
            CustomerId = customerId;
            SoldTo = soldTo;
            ShipTo = shipTo;
            FacilityName = facilityName;
            SubSystemName = subSystemName;
            SystemName = systemName;
            CustomerName = customerName;
            KeyAccountName = keyAccountName;
            KeyAccountCode = keyAccountCode;
            DeliveryLeadTimeDays = deliveryLeadTimeDays;
            BaNumber = baNumber;
            BillTo = billTo;
            PoNumber = poNumber;
            UnLoadingPoint = unLoadingPoint;
        }
    }
}
