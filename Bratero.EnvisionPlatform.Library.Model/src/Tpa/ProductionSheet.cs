using System.Linq;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Newtonsoft.Json;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// Sheet holding the production rows; its totals are computed on read and never stored.
    /// </summary>
    public class ProductionSheet : Sheet
    {
        public SimpleConflictList<ProductionDataRow> Rows { get; set; }

        /// <summary>
        /// Derived from Rows, so it is left out of JSON to keep the serialized form free of values
        /// that could disagree with the rows after a merge.
        /// </summary>
        [JsonIgnore]
        public Volume TotalVolume
        {
          get
          {
            // Starts at zero gallons so an empty or fully removed list still yields a valid zero
            // Volume rather than null.
            Volume vol = new Volume(0.0, Volume.Subunit.gallon);
            // Rows marked ToBeRemoved are still in the list during conflict resolution but must
            // not count toward any total.
            foreach (SimpleConflictListItem<ProductionDataRow> row in Rows.Where(x => x.Conflict != ConflictType.Delete))
            {
              vol += row.Value.TotalVolume;
            }
            return vol;
          }
        }

        [JsonIgnore]
        public Mass TotalMass
        {
          get
          {
            // Starts at zero pounds so an empty list yields a zero Mass.
            Mass mass = new Mass(0.0, Mass.Subunit.pound);
            foreach (SimpleConflictListItem<ProductionDataRow> row in Rows.Where(x => x.Conflict != ConflictType.Delete))
            {
              mass += row.Value.TotalMass;
            }
            return mass;
          }
        }

        [JsonIgnore]
        public double TotalCount
        {
          get
          {
            // Sum over no rows is 0, so an empty sheet reports a count of zero.
            return Rows.Where(x => x.Conflict != ConflictType.Delete).Select(x => x.Value.TotalCount).Sum();
          }
        }

        [JsonIgnore]
        public Volume TotalIngredientWater
        {
          get
          {
            // Same zero-gallon seed as TotalVolume; only ingredient water from live rows is added.
            Volume vol = new Volume(0.0, Volume.Subunit.gallon);
            foreach (SimpleConflictListItem<ProductionDataRow> row in Rows.Where(x => x.Conflict != ConflictType.Delete))
            {
              vol += row.Value.TotalIngredientWater;
            }
            return vol;
          }
        }

        [JsonIgnore]
        public double TotalCost
        {
          get
          {
            // Rows pending removal are excluded here too, so all five totals cover the same set of
            // rows.
            return Rows.Where(x => x.Conflict != ConflictType.Delete).Select(x => x.Value.TotalCost).Sum();
          }
        }

        public ProductionSheet() : base(SheetId.Production, TpaResources.SheetProduction)
        {
        }

        /// <summary>
        /// Must run after deserialization; Rows stays null until then and every total would throw
        /// on it.
        /// </summary>
        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            // Keeps a list that came in from JSON and only creates an empty one when none was
            // loaded.
            Rows = Rows ?? new SimpleConflictList<ProductionDataRow>(13);
            return this;
        }
    }

    /// <summary>
    /// One column of production data; each value may be null and carries its own conflict state.
    /// </summary>
    public class ProductionTypeData : DataRowColumn
    {
        public SimpleConflictValue<Volume?> Volume { get; set; }

        public SimpleConflictValue<Mass?> Mass { get; set; }

        public SimpleConflictValue<double?> Count { get; set; }

        public SimpleConflictValue<Volume?> IngredientWater { get; set; }

        /// <summary>
        /// Fills only the values the loader left null, so loaded data and its conflict state
        /// survive.
        /// </summary>
        public override void InitImpl()
        {
            base.InitImpl();
            Volume = Volume ?? new SimpleConflictValue<Volume?>();
            Mass = Mass ?? new SimpleConflictValue<Mass?>();
            Count = Count ?? new SimpleConflictValue<double?>();
            IngredientWater = IngredientWater ?? new SimpleConflictValue<Volume?>();
        }

        /// <summary>
        /// Fluent wrapper so a new column can be built and initialized in one expression.
        /// </summary>
        public ProductionTypeData Init()
        {
          InitImpl();
          return this;
        }
    }
}
