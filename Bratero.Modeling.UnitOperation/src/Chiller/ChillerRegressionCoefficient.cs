/*
 * Holds the regression coefficient lists for the chiller COP model, which requires six alpha, six
 * beta and three gamma values and throws otherwise.
 */
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    public class ChillerRegressionCoefficient
    {
        public List<double> Alpha { get; set; }
        public List<double> Beta { get; set; }
        public List<double> Gamma { get; set; }

        public ChillerRegressionCoefficient(List<double> alpha, List<double> beta, List<double> gamma)
        {
            Alpha = alpha;
            Beta = beta;
            Gamma = gamma;
        }
    }
}
