namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// To get the collection of tags and parameters along with sample collection date
    /// </summary>
    public class ExternalSourceReadingCollection
    {
        #region Constructor
        /// <summary>
        /// To initialise constructor of external source reading collection
        /// </summary>
        /// <param name="tagsAndValues">List of tags passed by external source</param>
        /// <param name="sampleCollectionDate">Date on which sample is collected</param>
        public ExternalSourceReadingCollection(Dictionary<string, string> tagsAndValues, DateTime sampleCollectionDate)
        {
            // The dictionary is stored by reference, not copied, so later changes by the caller
            // show through here; a null argument is kept as null.
            this.TagsAndValues = tagsAndValues;
            // The date is kept as given, with its DateTimeKind unchanged and no conversion to UTC.
            this.SampleCollectionDate = sampleCollectionDate;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets date when sample is collected
        /// </summary>
        public DateTime SampleCollectionDate { get; set; }

        /// <summary>
        /// Gets or sets collection of tags and parameters
        /// </summary>
        public Dictionary<string, string> TagsAndValues { get; set; }

        #endregion
    }
}
