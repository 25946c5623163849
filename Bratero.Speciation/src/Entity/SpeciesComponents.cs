/*
 * Pairs a Components value with an integer coefficient, both freely settable.
 */
namespace Bratero.Speciation.Entity
{
    public class SpeciesComponents
    {
        public Components CompID { get; set; }
        public int Coeff { get; set; }
    }
}
