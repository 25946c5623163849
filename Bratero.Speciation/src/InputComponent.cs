using System.Resources;

namespace Bratero.Speciation
{   
    /// <summary>
    /// Class to save inputted components values.
    /// Including component, its concentration,  
    /// estimated log concentration, molecular weight and charge
    /// </summary>
    public class InputComponent
    {
        /// <summary>
        /// The constructor stores the values exactly as given, with no checks on their ranges or
        /// units.
        /// </summary>
        public InputComponent(
            Components component,
            double concentration,
            double estimatedLogConcentration,
            double molecularWeight,
            int charge)
        {
            this.Component = component;
            this.Concentration = concentration;
            this.EstimatedLogConcentration = estimatedLogConcentration;
            this.MolecularWeight = molecularWeight;
            this.Charge = charge;
        }

        public Components Component { get; set; }

        public double Concentration { get; set; }

        /// <summary>
        /// This value is stored separately from Concentration, so the two are never made to agree
        /// with each other.
        /// </summary>
        public double EstimatedLogConcentration { get; set; }

        public double MolecularWeight { get; set; }

        public int Charge { get; set; }
    }
}
