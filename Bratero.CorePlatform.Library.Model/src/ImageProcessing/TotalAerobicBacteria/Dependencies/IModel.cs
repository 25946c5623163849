using MathNet.Numerics.LinearAlgebra;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies
{
    /// <summary>
    /// This interface defines the abstract characteristics of a generic step model
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// Name	GetGradient
        /// Overview	Calculates the gradient of the function with respect to each parameter
        /// Parameters	X: A scalar variable
        /// pars: The 3N parameter vector
        /// Returns 3N gradient vector
        /// </summary>
        /// <param name="x"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        MathNet.Numerics.LinearAlgebra.Vector<double> GetGradient(double x, Vector<double> param);
    } // End interface IModel
}
