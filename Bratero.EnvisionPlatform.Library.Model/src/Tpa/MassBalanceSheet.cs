/*
 * A mass balance sheet with no fields of its own; Init defers wholly to the base sheet
 * initializer.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class MassBalanceSheet : Sheet
	{
		public MassBalanceSheet() : 
			base(SheetId.MassBalance, TpaResources.SheetMassBalance)
		{
		}

		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			return this;
		}
	}
}
