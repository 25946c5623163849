/*
 * Holds one product's name, numeric identifier and dosage value.
 */
namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class AcceptableROProduct
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public double Dosage { get; set; }
    }
}
