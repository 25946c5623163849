/*
 * Holds twelve double values as a read-only record. The constructor copies each argument into a
 * property whose setter is private, so the values cannot change after construction.
 */
namespace Bratero.Speciation.Entity
{
    public class UncorrectedCoefficient
    {
        /// <summary>
        /// Arguments map to properties by parameter position, and that order differs from the order
        /// the properties are declared below. For example, the fifth argument becomes GuggenheimC
        /// and the eleventh becomes ZSD.
        /// </summary>
        public UncorrectedCoefficient(
            double var0,
            double var1,
            double deltaH,
            double specificHeatCapactiyAtConstantPressure,
            double guggenheimC,
            double guggenheimM,
            double awk,
            double var7,
            double var8,
            double var9,
            double zsd,
            double var11)
        {
            this.Var0 = var0;
            this.Var1 = var1;
            this.DeltaH = deltaH;
            this.SpecificHeatCapacityAtConstantPressure = specificHeatCapactiyAtConstantPressure;
            this.GuggenheimC = guggenheimC;
            this.GuggenheimM = guggenheimM;
            this.AWK = awk;
            this.Var7 = var7;
            this.Var8 = var8;
            this.Var9 = var9;
            this.ZSD = zsd;
            this.Var11 = var11;

        }

        /// <summary>
        /// No value is validated, so NaN or infinite arguments are stored exactly as given.
        /// </summary>
        public double Var0 { get; private set; }
        public double Var1 { get; private set; }
        public double Var7 { get; private set; }
        public double Var8 { get; private set; }
        public double Var9 { get; private set; }
        public double Var11 { get; private set; }
        public double DeltaH { get; private set; }
        public double SpecificHeatCapacityAtConstantPressure { get; private set; }
        public double GuggenheimC { get; private set; }
        public double GuggenheimM { get; private set; }
        public double AWK { get; private set; }
        public double ZSD { get; private set; }
    }
}
