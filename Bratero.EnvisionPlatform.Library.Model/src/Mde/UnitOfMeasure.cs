using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Adds constructors only; the identifier and unit text are passed to the entity base class.
    /// </summary>
    public class UnitOfMeasure : UnitOfMeasureEntity
    {
        public UnitOfMeasure()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UnitOfMeasure class.
        /// </summary>
        /// <param name="uomId">Identifier of unit of measure.</param>
        /// <param name="uom">Unit of measure.</param>
        public UnitOfMeasure(int uomId, string uom) : base(uomId, uom)
        {
        }

    }
}
