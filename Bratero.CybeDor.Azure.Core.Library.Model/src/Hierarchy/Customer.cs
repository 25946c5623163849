namespace Bratero.CybeDor.Azure.Core.Library.Model.Hierarchy
{
    using System;
    using Entity.Hierarchy;

    /// <summary>Defines Customer Details.</summary>
    public class Customer : CustomerEntity
    {
        /// <summary>Initializes a new instance of the <see cref="Customer"/> class.</summary>
        public Customer()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Customer"/> class.</summary>
        /// <param name="customerId">Unique identifier of Customer.</param>
        /// <param name="customerName">Captures Customer Name.</param>
        /// <param name="customerName2">Captures Customer Name2.</param>
        /// <param name="status">useful to track if identifiers and operational information related to Customer is active or not.</param>
        /// <param name="sapId">International business number derived from Sap.</param>
        /// <param name="sincId">SiNC is unique business number in Customer Care.</param>
        /// <param name="alternateCustId">International business number used as alternate id.</param>
        /// <param name="createdBy">Created by user identifier.</param>
        /// <param name="createdOn">Created on date.</param>
        /// <param name="modifiedBy">Modified by user identifier.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="division">Customer division.</param>
        /// <param name="sapCustomerId">International business number derived from Sap as sap id.</param>
        /// <param name="weight">Weight used to calculate volume variances.</param>
        /// <param name="keyAccId">Customer associated with key account.</param>
        /// <param name="keyAccManagerId">User identifier of key account manager.</param>
        public Customer(int customerId, string customerName, string customerName2, byte status, string sapId, string sincId, string alternateCustId, int createdBy, DateTime createdOn, int modifiedBy, DateTime modifiedOn, string division, string sapCustomerId, double weight, int keyAccId, int keyAccManagerId)
            : base(customerId, customerName, customerName2, status, sapId, sincId, alternateCustId, createdBy, createdOn, modifiedBy, modifiedOn, division, sapCustomerId, weight, keyAccId, keyAccManagerId)
        {
            // Intentionally empty.
        }
    }
}
