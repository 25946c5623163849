namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Stui details
    /// </summary>
    public class StuiEntity
    {
        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets or sets the resource key.
        /// </summary>
        /// <value>
        /// The resource key.
        /// </value>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui default.
        /// </summary>
        /// <value>
        /// The name of the stui default.
        /// </value>
        public string StuiDefaultName { get; set; }

        /// <summary>
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public StuiTypeEntity StuiType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="StuiEntity"/> class.
        /// </summary>
        public StuiEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StuiEntity"/> class.
        /// </summary>
        /// <param name="stuiId">The stui unique identifier.</param>
        /// <param name="typeId">The type unique identifier.</param>
        /// <param name="resourceKey">The resource key.</param>
        /// <param name="defaultName">The default name.</param>
        public StuiEntity(int stuiId, short typeId, string resourceKey, string defaultName)
        {
            // StuiId is nullable, but this overload always gives it a value.
            StuiId = stuiId;
            StuiDefaultName = defaultName;
            ResourceKey = resourceKey;
            // Only the type identifier is filled in, so StuiType.StuiTypeName stays null until it
            // is loaded separately.
            StuiType = new StuiTypeEntity() { StuiTypeId = typeId };
        }
    }
}
