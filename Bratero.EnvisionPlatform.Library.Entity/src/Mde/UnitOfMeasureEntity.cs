namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding UnitOfMeasure details
    /// </summary>
    /// <seealso cref="System.Object" />
    public class UnitOfMeasureEntity
    {
        /// <summary>
        /// Gets or sets the uom identifier.
        /// </summary>
        /// <value>
        /// The uom identifier.
        /// </value>
        public int UomId { get; set; }

        /// <summary>
        /// Gets or sets the uom.
        /// </summary>
        /// <value>
        /// The uom.
        /// </value>
        public string Uom { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOfMeasureEntity"/> class.
        /// </summary>
        public UnitOfMeasureEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOfMeasureEntity"/> class.
        /// </summary>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="uom">The uom.</param>
        public UnitOfMeasureEntity(int uomId, string uom)
        {
            // Uom holds the unit text as given; it is not checked for null or empty.
            UomId = uomId;
            Uom = uom;
        }
    }
}
