namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using System.Linq;
	using Velrirel.Numerics.SI;
	using Newtonsoft.Json;
	using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;

	/// <summary>
	/// Production row whose totals skip closed conflict entries and entries with no value.
	/// </summary>
	public class ProductionDataRow : DataRow
	{
		#region Properties

		public SimpleConflictList<ProductionTypeData> ProductionTypes { get; set; }
		#endregion

		#region Computed

		[JsonIgnore]
		public Volume TotalVolume
		{
			get
			{
				// Starts at zero volume, so it gives zero when there are no open entries with a
				// value.
				var total = new Volume(0, 0);
				foreach (var u in ProductionTypes.Where(x => x.Conflict != ConflictType.Delete))
				{
					// An entry without a volume is skipped rather than counted as zero. For
					// example, volumes of 2 and empty total 2.
					if (u.Value.Volume.Value.HasValue)
						total += u.Value.Volume.Value.Value;
				}
				return total;
			}
		}

		[JsonIgnore]
		public Mass TotalMass
		{
			get
			{
				// Same rules as the volume total: closed entries and empty masses are ignored.
				var total = new Mass(0, 0);
				foreach (var u in ProductionTypes.Where(x => x.Conflict != ConflictType.Delete))
				{
					if (u.Value.Mass.Value.HasValue)
						total += u.Value.Mass.Value.Value;
				}
				return total;
			}
		}

		[JsonIgnore]
		public double TotalCount
		{
			get
			{
				// Counts are summed only from open entries that have a value, and with none the
				// result is 0.
				return ProductionTypes.Where(x => x.Conflict != ConflictType.Delete && x.Value.Count.Value.HasValue).Select(x => x.Value.Count.Value.Value).Sum();
			}
		}

		[JsonIgnore]
		public Volume TotalIngredientWater
		{
			get
			{
				var total = new Volume(0, 0);
				// Closed entries and entries without ingredient water are left out of the sum.
				foreach (var u in ProductionTypes.Where(x => x.Conflict != ConflictType.Delete))
				{
					if (u.Value.IngredientWater.Value.HasValue)
						total += u.Value.IngredientWater.Value.Value;
				}
				return total;
			}
		}

		[JsonIgnore]
		public double TotalCost
		{
			get
			{
				// Open entries without a cost are skipped, and with none the result is 0.
				return ProductionTypes.Where(x => x.Conflict != ConflictType.Delete && x.Value.TotalCost.Value.HasValue).Select(x => x.Value.TotalCost.Value.Value).Sum();
			}
		}
		#endregion

		protected override void InitImpl()
		{
			base.InitImpl();

			// The production type list is created only when none was loaded.
			this.ProductionTypes = this.ProductionTypes ?? new SimpleConflictList<ProductionTypeData>();
		}

		public ProductionDataRow Init()
		{
			this.InitImpl();

			return this;
		}
	}

}
