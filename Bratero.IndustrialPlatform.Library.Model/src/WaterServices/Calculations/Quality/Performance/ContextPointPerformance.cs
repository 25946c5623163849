namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    using Bratero.CorePlatform.Library.Model.Graph;

    /// <summary>
    /// Context point performance.
    /// </summary>
    public class ContextPointPerformance
    {
        /// <summary>
        /// Gets or sets the Corporate.
        /// </summary>
        public ContextPointLite Corporate { get; set; }

        /// <summary>
        /// Gets or sets the Site.
        /// </summary>
        public ContextPointLite Site { get; set; }

        /// <summary>
        /// Gets or sets the System.
        /// </summary>
        public ContextPointLite System { get; set; }

        /// <summary>
        /// Gets or sets the Asset.
        /// </summary>
        public ContextPointLite Asset { get; set; }

        /// <summary>
        /// Gets or sets the PerformancePct.
        /// </summary>
        public double? PerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the PerformanceColor.
        /// </summary>
        public string PerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Is Offline.
        /// </summary>
        public bool IsOffline { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointPerformance"/>.
        /// </summary>
        public ContextPointPerformance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointPerformance"/>.
        /// </summary>
        /// <param name="corporate">Corporate.</param>
        /// <param name="site">Site.</param>
        /// <param name="system">System.</param>
        /// <param name="asset">Asset.</param>
        /// <param name="performancePct">Performance percent.</param>
        /// <param name="performanceColor">Performance color.</param>
        /// <param name="isOffline">Is offline.</param>
        public ContextPointPerformance(ContextPointLite corporate, ContextPointLite site, ContextPointLite system, ContextPointLite asset, double? performancePct, string performanceColor, bool isOffline)
        {
            Corporate = corporate;
            Site = site;
            // The this qualifier makes the name refer to the property rather than the System
            // namespace.
            this.System = system;
            Asset = asset;
            PerformancePct = performancePct;
            PerformanceColor = performanceColor;
            IsOffline = isOffline;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointPerformance"/>.
        /// </summary>
        /// <param name="corporateId">Corporate unique identifier.</param>
        /// <param name="corporateName">Corporate name.</param>
        /// <param name="corporateStatusType">Corporate status type.</param>
        /// <param name="corporateTypeId">Corporate type id.</param>
        /// <param name="corporateSubTypeId">Corporate subtype id.</param>
        /// <param name="corporateSubTypeName">Corporate subtype name.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="siteName">Site name.</param>
        /// <param name="siteStatusType">Site status type.</param>
        /// <param name="siteTypeId">Site type id.</param>
        /// <param name="siteSubTypeId">Site subtype id.</param>
        /// <param name="siteSubTypeName">Site subtype name.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemStatusType">System status type.</param>
        /// <param name="systemTypeId">System type id.</param>
        /// <param name="systemSubTypeId">System subype id.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetStatusType">Asset status type.</param>
        /// <param name="assetTypeId">Asset type id.</param>
        /// <param name="assetSubTypeId">Asset subtype id.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        public ContextPointPerformance(long corporateId, string corporateName, int corporateStatusType, int corporateTypeId, int corporateSubTypeId, string corporateSubTypeName, long siteId, string siteName, int siteStatusType, int siteTypeId, int siteSubTypeId, string siteSubTypeName, long systemId, string systemName, int systemStatusType, int systemTypeId, int systemSubTypeId, string systemSubTypeName, long assetId, string assetName, int assetStatusType, int assetTypeId, int assetSubTypeId, string assetSubTypeName)
        {
            // Builds the four hierarchy points from flat columns. PerformancePct and
            // PerformanceColor stay null and IsOffline stays false, so performance has to be
            // assigned afterwards.
            Corporate = new ContextPointLite(corporateId, corporateName, corporateStatusType, corporateTypeId, corporateSubTypeId, corporateSubTypeName);
            Site = new ContextPointLite(siteId, siteName, siteStatusType, siteTypeId, siteSubTypeId, siteSubTypeName);
            System = new ContextPointLite(systemId, systemName, systemStatusType, systemTypeId, systemSubTypeId, systemSubTypeName);
            Asset = new ContextPointLite(assetId, assetName, assetStatusType, assetTypeId, assetSubTypeId, assetSubTypeName);
        }
    }
}
