/*
 * Stores one chemical component's integer IonZ, short and long names, mole weight and estimated
 * log concentration. Every property has a public setter, so any holder of the object can change
 * these values after construction.
 */
namespace Bratero.Speciation.Entity
{
    public class Component
    {
        #region Constructor

        /// <summary>
        /// Copies each argument into its property without checks, so null names or zero or negative
        /// weights are stored unchanged.
        /// </summary>
        public Component(int ionZ, string shortName, string longName, double moleWeight, double estimatedLogConcentration)
        {
            this.IonZ = ionZ;
            this.ShortName = shortName;
            this.LongName = longName;
            this.MoleWeight = moleWeight;
            this.EstimatedLogConcentration = estimatedLogConcentration;
        }

        #endregion Constructor
        #region Properties
        public int IonZ { get; set; }
        public string ShortName { get; set; }
        public string LongName { get; set; }
        public double MoleWeight { get; set; }
        public double EstimatedLogConcentration { get; set; }
        #endregion Properties
    }

}
