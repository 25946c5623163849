#region Refrence
using System;
#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// This record describes where a measurement comes from: its site, system, asset, port and dag
    /// keys, plus the data source details.
    /// </summary>
    public class MeasurementInfo
    {
        /// <summary>
        /// Every property keeps its default here. The key fields start at zero, Date starts at
        /// DateTime.MinValue, and the nullable ones start as null.
        /// </summary>
        public MeasurementInfo()
        {
            
        }
        /// <summary>
        /// Gets or sets the context point identifier.
        /// </summary>
        /// <value>
        /// The context point identifier.
        /// </value>
        public string? ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the site identifier.
        /// </summary>
        /// <value>
        /// The site identifier.
        /// </value>
        public long SiteId { get; set; }
        /// <summary>
        /// Gets or sets the systemkey.
        /// </summary>
        /// <value>
        /// The systemkey.
        /// </value>
        public long Systemkey { get; set; }
        /// <summary>
        /// Gets or sets the assetkey.
        /// </summary>
        /// <value>
        /// The assetkey.
        /// </value>
        public long Assetkey { get; set; }
        /// <summary>
        /// Gets or sets the portkey.
        /// </summary>
        /// <value>
        /// The portkey.
        /// </value>
        public long Portkey { get; set; }
        /// <summary>
        /// Gets or sets the dagkey.
        /// </summary>
        /// <value>
        /// The dagkey.
        /// </value>
        public long Dagkey { get; set; }
        /// <summary>
        /// Gets or sets the year.
        /// </summary>
        /// <value>
        /// The year.
        /// </value>
        public int Year { get; set; }
        /// <summary>
        /// Gets or sets the name of the datasource.
        /// </summary>
        /// <value>
        /// The name of the datasource.
        /// </value>
        public string? DatasourceName { get; set; }
        /// <summary>
        /// Gets or sets the process date.
        /// </summary>
        /// <value>
        /// The process date.
        /// </value>
        public DateTime? ProcessDate { get; set; }
        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>
        /// The type of the service.
        /// </value>
        public string? ServiceType { get; set; }
        /// <summary>
        /// Gets or sets the corporate account identifier.
        /// </summary>
        /// <value>
        /// The corporate account identifier.
        /// </value>
        public long CorporateAccountId { get; set; }
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date { get; set; }
        /// <summary>
        /// Gets or sets the type of the datasource sub.
        /// </summary>
        /// <value>
        /// The type of the datasource sub.
        /// </value>
        public int DatasourceSubTypeId { get; set; }
    }
}
