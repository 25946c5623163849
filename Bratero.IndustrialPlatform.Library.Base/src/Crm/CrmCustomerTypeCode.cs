namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Enum contains Account type code mapping from CRM to Value Mine, providing int values
    /// for each customer type
    /// </summary>
    public enum CrmCustomerTypeCode
    {
        /// <summary>
        /// Group Purchasing Organization
        /// </summary>
        GPO = 806460000,
        /// <summary>
        /// Contractor
        /// </summary>
        Contractor = 3,
        /// <summary>
        /// Bill to and ship to
        /// </summary>
        Customer = 1,
        /// <summary>
        /// Bratero Facility
        /// </summary>
        BrateroPlant = 15,
        /// <summary>
        /// Distributor
        /// </summary>
        Organization = 20,
        /// <summary>
        /// Prospect to be Bid 
        /// </summary>
        Prospect = 30,
        /// <summary>
        /// Site the work is done at 
        /// </summary>
        Site = 4,
        /// <summary>
        /// Shipto
        /// </summary>
        Shipto = 2,
        /// <summary>
        /// Supplier
        /// </summary>
        Supplier = 40,
        /// <summary>
        /// Transportation Company
        /// </summary>
        TransportationCarrier = 50,

        /// <summary>
        /// Values mix small codes with 806460000 for GPO, so the range is not contiguous. Order in
        /// the list does not follow numeric value, and a new member must take the CRM code it maps
        /// to.
        /// </summary>
        Other = 13
    }
}
