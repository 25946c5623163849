/*
 * Links a Species to a compound with a stoichiometry and mass fraction, and can copy itself along
 * with its own Species instance.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    public class CompoundSpecies
    {
        /// <summary>
        /// Stoichiometry is a decimal, so Equals compares it exactly, while MassFraction as a
        /// double is compared with plain ==.
        /// </summary>
        public decimal Stoichiometry { get; set; }
        public double MassFraction { get; set; }

        public Species Species { get; set; }

        /// <summary>
        /// Species must be set, since the clone reads its five fields to build a new Species; the
        /// copy then shares no Species object with the source.
        /// </summary>
        public CompoundSpecies DeepClone()
        {
            return new CompoundSpecies(this.Stoichiometry, this.MassFraction)
            {
                Species = new Species(
                    this.Species.SpeciesId,
                    this.Species.ShortName,
                    this.Species.Name,
                    this.Species.StreamComponentId,
                    this.Species.Comment)
            };
        }

        public CompoundSpecies()
        {
        }

        public CompoundSpecies(decimal stoichiometry, double massFraction)
        {
            this.Stoichiometry = stoichiometry;
            this.MassFraction = massFraction;
        }

        public override int GetHashCode()
        {
            // Hash comes from Species alone; a null Species hashes as zero.
            return unchecked((19 * 7) + (this.Species == null ? 0 : this.Species.GetHashCode()));
        }

        public override bool Equals(object obj)
        {
            CompoundSpecies compoundSpecies = obj as CompoundSpecies;

            return compoundSpecies != null && 
                this.Species == compoundSpecies.Species &&
                this.Stoichiometry == compoundSpecies.Stoichiometry &&
                this.MassFraction == compoundSpecies.MassFraction;
        }
    }
}
