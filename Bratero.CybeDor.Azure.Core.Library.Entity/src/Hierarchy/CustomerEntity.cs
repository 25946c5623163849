/*
 * Holds one customer's names, status byte, external ids, audit fields, division, weight and
 * key-account ids as plain values. The full constructor copies all sixteen arguments in parameter
 * order without checks or conversions.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Hierarchy
{
    public class CustomerEntity
    {
        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string CustomerName2 { get; set; }

        /// <summary>
        /// Status stays a raw byte here, with no enum cast, so callers interpret its values
        /// themselves.
        /// </summary>
        public byte Status { get; set; }

        public string SapId { get; set; }

        public string SincId { get; set; }

        public string AlternateCustId { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are int, while UserEntity.UserId is long; ids beyond int range
        /// cannot be stored in these fields.
        /// </summary>
        public int CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public int ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string Division { get; set; }

        public string SapCustomerId { get; set; }

        public double Weight { get; set; }

        public int KeyAccId { get; set; }

        public int KeyAccManagerId { get; set; }

        /// <summary>
        /// The parameterless constructor leaves every string null, numbers at 0 and dates at
        /// DateTime.MinValue.
        /// </summary>
        public CustomerEntity() { }

        public CustomerEntity(int customerId, string customerName, string customerName2, byte status, string sapId, string sincId, string alternateCustId,
            int createdBy, DateTime createdOn, int modifiedBy, DateTime modifiedOn, string division, string sapCustomerId, double weight, int keyAccId,
            int keyAccManagerId)
        {
            CustomerId = customerId;
            CustomerName = customerName;
            CustomerName2 = customerName2;
            Status = status;
            SapId = sapId;
            SincId = sincId;
            AlternateCustId = alternateCustId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            Division = division;
            SapCustomerId = sapCustomerId;
            Weight = weight;
            KeyAccId = keyAccId;
            KeyAccManagerId = keyAccManagerId;
        }
    }
}
