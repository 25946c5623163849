using System;
namespace Bratero.IndustrialPlatform.Library.Entity.LimsCosmos
{
    /// <summary>
    /// SourceIdentifierContextPointMapEntity stores information about source identifiers mapped to context point.
    /// </summary>
    public class SourceIdentifierContextPointMapEntity : SourceIdentifierContextPointMapLiteEntity
    {
        /// <summary>
        /// Gets or sets SourceIdentifierContextPointMapId
        /// </summary>
        /// <value>
        /// SourceIdentifierContextPointMapId corresponds to unique Id of source identifier.
        /// </value>
        public long SourceIdentifierContextPointMapId { get; set; }

        /// <summary>
        /// Gets or sets Source
        /// </summary>
        /// <value>
        /// Source corresponds to sample source.
        /// </value>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets FromContextPointId
        /// </summary>
        /// <value>
        /// FromContextPointId corresponds to Id of source context point Id.
        /// </value>
        public long FromContextPointId { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn
        /// </summary>
        /// <value>
        /// CreatedOn corresponds to datetime when record is created.
        /// </value>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Parameterless form also runs the base parameterless constructor, leaving
        /// SourceIdentifier null and ToContextPointId at 0.
        /// </summary>
        public SourceIdentifierContextPointMapEntity() { }

        /// <summary>
        /// SourceIdentifierContextPointMapEntity constructor that initializes all the member variables of the class.
        /// </summary>
        /// <param name="sourceIdentifierContextPointMapId"></param>
        /// <param name="source"></param>
        /// <param name="sourceIdentifier"></param>
        /// <param name="fromContextPointId"></param>
        /// <param name="toContextPointId"></param>
        /// <param name="createdOn"></param>
        /// <param name="modifiedOn"></param>
        public SourceIdentifierContextPointMapEntity(
            long sourceIdentifierContextPointMapId,
            string source,
            string sourceIdentifier,
            long fromContextPointId,
            long toContextPointId,
            DateTime createdOn,
            DateTime modifiedOn)
            : base(sourceIdentifier, toContextPointId, modifiedOn)
        {
            // The base constructor has already set SourceIdentifier, ToContextPointId and
            // ModifiedOn. Only the fields added by this type are set here.
            SourceIdentifierContextPointMapId = sourceIdentifierContextPointMapId;
            Source = source;
            FromContextPointId = fromContextPointId;
            CreatedOn = createdOn;
        }
    }
}
