/*
 * Wraps a fuel type's energy usage in a conflict-tracked value on a data row column.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using Velrirel.Numerics.SI;
	using Newtonsoft.Json;
	using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;

	public class FuelTypeData : DataRowColumn
	{
		public SimpleConflictValue<Energy?> Usage { get; set; }

		public override void InitImpl()
		{
			base.InitImpl();

			// Keeps an existing usage value, so repeated initialization never replaces entered
			// data.
			Usage = Usage ?? new SimpleConflictValue<Energy?>();
		}

		public FuelTypeData Init()
		{
			// Returns itself so callers can chain construction and initialization.
			this.InitImpl();

			return this;
		}
	}
}
