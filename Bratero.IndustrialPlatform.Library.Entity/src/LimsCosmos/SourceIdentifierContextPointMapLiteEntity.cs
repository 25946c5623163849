using System;
namespace Bratero.IndustrialPlatform.Library.Entity.LimsCosmos
{
    /// <summary>
    /// The connection between the an identifier and the site context point
    /// </summary>
    public class SourceIdentifierContextPointMapLiteEntity
    {
        /// <summary>
        /// Gets or sets SourceIdentifier
        /// </summary>
        /// <value>
        /// The site context point identifier
        /// </value>
        public string SourceIdentifier { get; set; }

        /// <summary>
        /// Gets or sets ToContextPointId
        /// </summary>
        /// <value>
        /// This is the site context point id
        /// </value>
        public long ToContextPointId { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// The date and time the record was last modified utc
        /// </value>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Parameterless form for serializers. The identifier stays null, the context point id
        /// stays 0 and ModifiedOn stays DateTime.MinValue.
        /// </summary>
        public SourceIdentifierContextPointMapLiteEntity() { }

        /// <summary>
        /// SourceIdentifierContextPointMapLiteEntity constructor that initializes all the member variables of the class.
        /// </summary>
        /// <param name="sourceIdentifier"></param>
        /// <param name="toContextPointId"></param>
        /// <param name="modifiedOn"></param>
        public SourceIdentifierContextPointMapLiteEntity(
            string sourceIdentifier,
            long toContextPointId,
            DateTime modifiedOn)
        {
            // The values are stored as given. The derived map entity forwards sourceIdentifier,
            // toContextPointId and modifiedOn here, so changing this signature breaks that base
            // call.
            SourceIdentifier = sourceIdentifier;
            ToContextPointId = toContextPointId;
            ModifiedOn = modifiedOn;
        }
    }
}
