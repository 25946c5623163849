namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using Velrirel.Numerics.SI;
	using System.Linq;
	using Newtonsoft.Json;
	using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;

	/// <summary>
	/// Fuel data sheet whose totals count only rows that are not in a closed conflict.
	/// </summary>
	public class FuelDataSheet : Sheet
	{
		public SimpleConflictList<FuelDataRow> Rows { get; set; }

		#region Computed

		[JsonIgnore]
		public Energy TotalUsage
		{
			get
			{
				// Starts from zero energy, so an empty or fully closed row list yields zero rather
				// than null.
				var total = new Energy(0, 0);

				foreach(var u in Rows.Where(x => x.Conflict != ConflictType.Delete))
				{
					// Each open row adds its own total usage, and closed rows are skipped
					// entirely.
					total += u.Value.TotalUsage;
				}

				return total;
			}
		}


		[JsonIgnore]
		public double TotalCost
		{
			get
			{
				// Sums the cost of open rows only, and an empty sequence sums to 0.
				return Rows.Where(x => x.Conflict != ConflictType.Delete)
					.Select(x => x.Value.TotalCost)
						.Sum();
			}
		}

		#endregion

		public FuelDataSheet() :
			base(SheetId.FuelData, TpaResources.SheetFuelData)
		{
		}

		/// <summary>
		/// Rows from deserialized data are kept, and a fresh list is made only when none exists.
		/// </summary>
		public override Sheet Init(Assessment assessment)
		{
			base.Init(assessment);

			// generate the required number of rows.
			Rows = Rows ?? new SimpleConflictList<FuelDataRow>(13);

			return this;
		}
	}
}
