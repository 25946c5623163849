namespace Bratero.CorePlatform.Library.Base
{
	/// <summary>
	/// The type of formula
	/// </summary>
	public enum FormulaType
	{

		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// VariableSupplyAndDemand
		/// </summary>
		VariableSumAndDifference = 1,

		/// <summary>
		/// LinearExpression
		/// </summary>
		LinearExpression = 2,

		/// <summary>
		/// PolynomialExpression
		/// </summary>
		PolynomialExpression = 3
	}
}
