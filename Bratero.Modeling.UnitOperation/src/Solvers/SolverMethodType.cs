namespace Bratero.Modeling.UnitOperation.Solvers
{
	/// <summary>
	/// Iteration method used to converge the flow diagram.
	/// </summary>
	public enum SolverMethodType
	{
		Broyden,
		DirectSubstitution,
		/// <summary>
		/// Quasi-Newton solve with a numerically built Jacobian; converged by the Broyden solver.
		/// </summary>
		NumericalBFGS
	}
}
