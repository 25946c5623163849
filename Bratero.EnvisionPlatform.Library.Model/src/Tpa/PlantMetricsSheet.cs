/*
 * A plant metrics sheet with no fields; the post-assessment collection casts its Init result back.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class PlantMetricsSheet : Sheet
	{
		public PlantMetricsSheet() : 
			base(SheetId.PlantMetrics, TpaResources.SheetPlantMetrics)
		{
		}

		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			return this;
		}
	}
}
