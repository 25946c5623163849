namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// Relationship Master Data model
    /// </summary>
    public class RelationshipMasterData
    {
        /// <summary>
        /// Gets or sets the context point identifier.
        /// </summary>
        /// <value>
        /// The context point identifier.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the context point type identifier.
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public long ContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public long ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent context point identifier.
        /// </summary>
        /// <value>
        /// The parent context point identifier.
        /// </value>
        public long ParentContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the parent context point sub type identifier.
        /// </summary>
        /// <value>
        /// The parent context point sub type identifier.
        /// </value>
        public long ParentContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected { get; set; }
    }
}
