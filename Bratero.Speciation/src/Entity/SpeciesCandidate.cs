using System.Collections.Generic;

namespace Bratero.Speciation.Entity
{
    /// <summary>
    /// A candidate species built from components with integer coefficients, carrying its formation
    /// data and whether it takes part in the solve.
    /// </summary>
    public class SpeciesCandidate
    {
        #region Variables
        public SpeciesCandidate()
        {
            Components = new List<Entity.SpeciesComponents>();
        }

        public int ID { get; set; }
        public double LogK { get; set; }
        public double DH { get; set; }
        public double CP { get; set; }
        /// <summary>A to E of log K = A + B T + C/T + D log10 T + E/T^2 (T in K), or null.</summary>
        public double[] Analytic { get; set; }
        public List<Entity.SpeciesComponents> Components { get; set; }
        /// <summary>
        /// Derived from Components, so it is always the number of entries listed, duplicates
        /// included.
        /// </summary>
        public int Count { get { return Components.Count; } }
        public double MolecularWeight { get; set; }
        public int HydroxideCoeff { get; set; }
        public bool IsIncluded { get; set; }
        #endregion
    }
} 
