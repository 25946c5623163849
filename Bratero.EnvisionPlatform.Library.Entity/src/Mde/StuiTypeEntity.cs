namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding StuiType details
    /// </summary>
    public class StuiTypeEntity
    {
        /// <summary>
        /// Gets or sets the stui type identifier.
        /// </summary>
        /// <value>
        /// The stui type identifier.
        /// </value>
        public short StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui type.
        /// </summary>
        /// <value>
        /// The name of the stui type.
        /// </value>
        public string StuiTypeName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StuiTypeEntity"/> class.
        /// </summary>
        public StuiTypeEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StuiTypeEntity"/> class.
        /// </summary>
        /// <param name="stuiTypeId">The stui type unique identifier.</param>
        /// <param name="stuiTypeName">Name of the stui type.</param>
        public StuiTypeEntity(short stuiTypeId, string stuiTypeName)
        {
            // StuiTypeId is a short, matching the typeId that StuiEntity passes in.
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
        }
    }
}
