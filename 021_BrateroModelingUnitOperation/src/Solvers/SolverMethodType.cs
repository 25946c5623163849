namespace Bratero.Modeling.UnitOperation.Solvers
{
	/// <summary>
	/// Iteration method used to converge the flow diagram.
	/// </summary>
	public enum SolverMethodType
	{
		Broyden,
		DirectSubstitution
	}
}
