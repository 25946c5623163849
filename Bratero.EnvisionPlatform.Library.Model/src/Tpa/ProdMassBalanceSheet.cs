/*
 * A production mass balance sheet with no fields; Init only runs the base sheet initializer.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class ProdMassBalanceSheet : Sheet
	{
		public ProdMassBalanceSheet() : 
			base(SheetId.ProdMassBalance, TpaResources.SheetProdMassBalance)
		{
		}

		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			return this;
		}
	}
}
