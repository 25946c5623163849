namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// To mapp all the parameters from dictionary to strong type
    /// </summary>
    public class ExternalDataModel
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Sold To tag
        /// </summary>
        [StringLength(500)]
        public string SoldTo { get; set; }

        /// <summary>
        /// Gets or sets the Ship To tag
        /// </summary>
        [StringLength(500)]
        public string ShipTo { get; set; }

        /// <summary>
        /// Gets or sets the list of tags and parmeters useed during POST
        /// </summary>
        public List<ExternalSourceReadingCollection> ReadingCollection { get; set; }

        #endregion
    }
}
