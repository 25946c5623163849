using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies
{
    /// <summary>
    /// This interface defines the abstract characteristics of a generic solver
    /// </summary>
    internal interface ISolver
    {
        /// <summary>
        /// Both collections are passed by ref, so the solver may replace the caller's instances and
        /// not only fill them.
        /// </summary>
        void Estimate(Vector<double> guessValues, ref List<Vector<double>> iterations, ref ProcessDataCollection processData);

        void SinglePeak();
    } // End interface ISolver
}
