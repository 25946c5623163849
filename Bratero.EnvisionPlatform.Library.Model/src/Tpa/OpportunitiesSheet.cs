/*
 * An opportunities sheet with no fields of its own; Init only runs the base sheet initializer.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class OpportunitiesSheet : Sheet
	{
		public OpportunitiesSheet() : 
			base(SheetId.Opportunities, TpaResources.SheetOpportunities)
		{
		}

		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			return this;
		}
	}
}
