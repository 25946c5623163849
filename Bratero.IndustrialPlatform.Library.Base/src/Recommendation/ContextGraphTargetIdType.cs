namespace Bratero.IndustrialPlatform.Library.Base.Recommendation
{
    /// <summary>
    /// Enum for the various sources of Id
    /// </summary>
    public enum ContextGraphTargetIdType
    {
        /// <summary>
        /// The asset TreeNode id
        /// </summary>
        AssetTreeNodeId = 1,

        /// <summary>
        /// The geography3 d context point id
        /// </summary>
        Geography3DContextPointId = 2,

        /// <summary>
        /// The geography CDM context point key
        /// </summary>
        GeographyCdmContextPointKey = 3,

        /// <summary>
        /// The bratero view of customer3d context point id
        /// </summary>
        BrateroViewOfCustomer3DContextPointId = 4,

        /// <summary>
        /// The bratero view of customer CDM context point key
        /// </summary>
        BrateroViewOfCustomerCdmContextPointKey = 5,

        /// <summary>
        /// The customer view of customer3d context point id
        /// </summary>
        CustomerViewOfCustomer3DContextPointId = 6,

        /// <summary>
        /// The customer view of customer CDM context point key
        /// </summary>
        CustomerViewOfCustomerCdmContextPointKey = 7,

        /// <summary>
        /// The account bratero3d context point id
        /// </summary>
        AccountBratero3DContextPointId = 8,

        /// <summary>
        /// The account CDM context point key
        /// </summary>
        AccountCdmContextPointKey = 9,

        /// <summary>
        /// The account CDM account key
        /// </summary>
        AccountCdmAccountKey = 10,

        /// <summary>
        /// The account context point name
        /// </summary>
        AccountContextPointName = 11,

        /// <summary>
        /// The site bratero3d context point id
        /// </summary>
        SiteBratero3DContextPointId = 12,

        /// <summary>
        /// The site CDM context point key
        /// </summary>
        SiteCdmContextPointKey = 13,

        /// <summary>
        /// The site CDM site key
        /// </summary>
        SiteCdmSiteKey = 14,

        /// <summary>
        /// The MDM site id
        /// </summary>
        MdmSiteId = 15,

        /// <summary>
        /// The data source ID
        /// </summary>
        DataSourceId = 16
    }
}
