using System;
namespace Bratero.Modeling.UnitOperation.Solvers
{
    /// <summary>
    /// As a struct, the default value has every limit at zero and does not pick up the constructor
    /// defaults; only the constructor applies 200 iterations, 5 steps, tolerance 1E-06 and 5
    /// restarts.
    /// </summary>
    public struct Option
    {
        //
        // Summary:
        //     Method used for calculating convergence
        public SolverMethodType Type
        {
            get;
            set;
        }

        //
        // Summary:
        //     Maximum number attempstof iterations
        public int MaxIterations
        {
            get;
            set;
        }

        //
        // Summary:
        //     Steps for next guesses and deltas
        public int Steps
        {
            get;
            set;
        }

        //
        // Summary:
        //     Tolerance used as stopping criteria
        public double Tolerance
        {
            get;
            set;
        }

        //
        // Summary:
        //     Maximum number of restart iterations
        public int MaxRestart
        {
            get;
            set;
        }

        //
        // Summary:
        //     Constructor
        //
        // Parameters:
        //   type:
        //     Method used for calculating convergence
        //
        //   maxIterations:
        //     Maximum number attempsof iterations
        //
        //   steps:
        //     Steps for next guesses and deltas
        //
        //   tolerance:
        //     Tolerance used as stopping criteria
        //
        //   maxRestart:
        //     Maximum number of restart iterations
        public Option(SolverMethodType type, int maxIterations = 200, int steps = 5, double tolerance = 1E-06, int maxRestart = 5)
        {
            Type = type;
            MaxIterations = maxIterations;
            Steps = steps;
            Tolerance = tolerance;
            MaxRestart = maxRestart;
        }
    }
}
