/*
 * Holds eight yes-or-no constituent markers, each starting false on a new instance, plus a
 * free-text description.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Represents various chemical or functional flags associated with a product.
    /// </summary>
    public class ProductFlags
    {       
        
        public bool HasAzole { get; set; } = false;
        
        public bool HasIzothiazolone { get; set; } = false;
        
        public bool HasPhosphonate { get; set; } = false;
        
        public bool HasPO4 { get; set; } = false;
        
        public bool HasPolymer { get; set; } = false;
        
        public bool HasPolyPO4 { get; set; } = false;
        
        public bool HasPSO { get; set; } = false;
        
        public bool HasZn { get; set; } = false;
        
        /// <summary>
        /// Unlike the flags, Description has no initializer, so it stays null until a caller sets
        /// it.
        /// </summary>
        public string Description { get; set; }
    }
}
