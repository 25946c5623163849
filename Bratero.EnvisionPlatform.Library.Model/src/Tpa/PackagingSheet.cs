/*
 * A packaging sheet with no fields; Init only runs the base sheet initializer.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class PackagingSheet : Sheet
	{
		public PackagingSheet() : 
			base(SheetId.Packaging, TpaResources.SheetPackaging)
		{
		}

		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			return this;
		}
	}
}
