namespace Bratero.EnvisionPlatform.Library.Model.Measurement
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Measurement;
    using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;

    /// <summary>
    /// The universal measurement property model.
    /// </summary>
    public class UniversalMeasurementProperty : UniversalMeasurementPropertyEntity
    {
        /// <summary>
        /// Gets or sets the dimensional usage details.
        /// </summary>
        public DimensionalUsageKey UsageKey { get; set; }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        public UniversalMeasurementProperty() 
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="measurementId">An ID of Measurement</param>
        /// <param name="defaultDisplayName">DefaultDisplayName of the Measurement</param>
        /// <param name="displayResourceName">DisplayResourceName of the Measurement</param>
        /// <param name="dimensionalUsageKey">Measurement Type</param>
        /// <param name="isVisible">A flag to indicate the visibility of the Measurement</param>
        /// <param name="createdBy">Id of the user created the measurement</param>
        /// <param name="modifiedBy">Id of the user last modified the measurement</param>
        /// <param name="createdOn">Created Date</param>
        /// <param name="modifiedOn">Modified Date</param>
        public UniversalMeasurementProperty(
            long measurementId, 
            string defaultDisplayName, 
            string displayResourceName, 
            string dimensionalUsageKey, 
            bool isVisible, 
            long createdBy, 
            long modifiedBy, 
            DateTime createdOn, 
            DateTime modifiedOn) : base(
                measurementId, 
                defaultDisplayName, 
                displayResourceName, 
                dimensionalUsageKey, 
                isVisible, 
                createdBy, 
                modifiedBy, 
                createdOn, 
                modifiedOn)
        {
        }
    }
}
