/*
 * Pairs a Compound with its weight fraction in a material.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    public class MaterialCompound
    {
        public double WeightFraction { get; set; }

        public Compound Compound { get; set; }

        public MaterialCompound() { }

        public MaterialCompound(double weightFraction)
        {
            this.WeightFraction = weightFraction;
        }

        /// <summary>
        /// Compound must be assigned before hashing, since its GetHashCode is called without a null
        /// check; Equals compares Compound by reference, so equal instances hold the same object
        /// and hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((19 * 7) + this.Compound.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            MaterialCompound materialCompound = obj as MaterialCompound;

            return materialCompound != null &&
                this.Compound == materialCompound.Compound &&
                this.WeightFraction == materialCompound.WeightFraction;
        }
    }
}
