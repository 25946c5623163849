/*
 * Aggregates the water data rows of an assessment sheet into inflow and outflow totals for volume,
 * cost and cost per cubic meter. Every aggregate first drops entries whose Conflict is Delete and
 * then sums each remaining row's own figures. The totals are recomputed from Rows on every read,
 * and JsonIgnore keeps them out of the JSON. Init must run before any total is read, because
 * Enumerable.Where throws on a null Rows.
 */
using System.Linq;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.CybeDor.Azure.Core.Library.Model;
using Newtonsoft.Json;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class WaterDataSheet : Sheet
    {
        /// <summary>
        /// Each entry pairs a row Value with a Conflict marker, and the aggregates read Value only
        /// from entries not marked Delete.
        /// </summary>
        public SimpleConflictList<WaterDataRow> Rows { get; set; }

        // ------------------------------------------------------------
        //   Json Ignored Properties
        // ------------------------------------------------------------
        [JsonIgnore]
        public Volume InTotalVolume
        {
            get
            {
                // Starting from zero cubic meters means an empty or fully deleted sheet yields a
                // zero volume.
                Volume totalVolume = new Volume(0, Volume.Subunit.cubic_meter);
                foreach (var data in Rows.Where(x => x.Conflict != ConflictType.Delete))
                {
                    totalVolume += data.Value.InTotalVolume;
                }
                return totalVolume;
            }
        }

        [JsonIgnore]
        public double InTotalCost
        {
            get
            {
                // Uses the same deletion filter as the volume totals, and an empty set sums to 0.
                return Rows.Where(x => ConflictType.Delete != x.Conflict).Select(x => x.Value.InTotalCost).Sum();
            }
        }

        [JsonIgnore]
        public double? InOverallCostPerCubicMeter
        {
            get
            {
                // The total is read once because each read of InTotalVolume walks all the rows
                // again.
                Volume totalVolume = InTotalVolume;
                // Returns null rather than divide by zero. For example, a cost of 500 over 200
                // cubic meters gives 2.5, while a sheet with no live rows has zero volume and
                // gives null.
                if (totalVolume[Volume.Subunit.cubic_meter] == 0.0) { return null; }
                return InTotalCost / totalVolume[Volume.Subunit.cubic_meter];
            }
        }

        [JsonIgnore]
        public Volume OutTotalVolume
        {
            get
            {
                Volume totalVolume = new Volume(0, Volume.Subunit.cubic_meter);
                foreach (var data in Rows.Where(x => x.Conflict != ConflictType.Delete))
                {
                    totalVolume += data.Value.OutTotalVolume;
                }
                return totalVolume;
            }
        }

        [JsonIgnore]
        public double OutTotalCost
        {
            get
            {
                return Rows.Where(x => ConflictType.Delete != x.Conflict).Select(x => x.Value.OutTotalCost).Sum();
            }
        }

        [JsonIgnore]
        public double? OutOverallCostPerCubicMeter
        {
            get
            {
                Volume totalVolume = OutTotalVolume;
                // Mirrors the inflow ratio and returns null when the outflow volume is zero.
                if (totalVolume[Volume.Subunit.cubic_meter] == 0.0) { return null; }
                return OutTotalCost / totalVolume[Volume.Subunit.cubic_meter];
            }
        }


        // ------------------------------------------------------------
        //   Constructor
        // ------------------------------------------------------------
        public WaterDataSheet()
            : base(SheetId.WaterData, TpaResources.SheetWaterData)
        {
        }

        // ------------------------------------------------------------
        //   Implement base abstract class methods
        // ------------------------------------------------------------
        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            // Keeps any rows already present, such as rows restored from JSON, and creates an
            // empty list only when Rows is null.
            Rows = Rows ?? new SimpleConflictList<WaterDataRow>(13);
            return this;
        }
        // ------------------------------------------------------------
        //   Own methods
        // ------------------------------------------------------------

        public Volume GetTotalInVolumeForType(string typeName)
        {

            Volume totalVolume = new Volume(0, Volume.Subunit.cubic_meter);
            foreach (var data in Rows.Where(x => x.Conflict != ConflictType.Delete))
            {
                // Filtering by type is left to each row, so this method only skips deleted rows
                // and adds up the results.
                totalVolume += data.Value.GetTotalInVolumeForType(typeName);
            }
            return totalVolume;
        }

        public Volume GetTotalOutVolumeForType(string typeName)
        {

            Volume totalVolume = new Volume(0, Volume.Subunit.cubic_meter);
            foreach (var data in Rows.Where(x => x.Conflict != ConflictType.Delete))
            {
                totalVolume += data.Value.GetTotalOutVolumeForType(typeName);
            }
            return totalVolume;
        }
    }
}
