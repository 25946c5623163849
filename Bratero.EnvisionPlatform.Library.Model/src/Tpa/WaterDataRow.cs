/*
 * Holds one dated row of water entries, split into incoming and outgoing lists. The totals are
 * worked out on each read and are not serialized; they skip entries marked as deleted and entries
 * whose value is null. Init must run before any total is read, so that both lists exist for
 * TotalVolume and TotalCost to enumerate.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// One dated water entry: the incoming and the outgoing water, one entry per water type
    /// (named by its Description). Totals skip deleted entries and entries without a value.
    /// </summary>
    public class WaterDataRow : DataRow
    {
        public SimpleConflictList<WaterTypeData> InTypes { get; set; }

        public SimpleConflictList<WaterTypeData> OutTypes { get; set; }

        [JsonIgnore]
        public Volume InTotalVolume { get { return TotalVolume(InTypes, null); } }

        [JsonIgnore]
        public double InTotalCost { get { return TotalCost(InTypes); } }

        [JsonIgnore]
        public Volume OutTotalVolume { get { return TotalVolume(OutTypes, null); } }

        [JsonIgnore]
        public double OutTotalCost { get { return TotalCost(OutTypes); } }

        public Volume GetTotalInVolumeForType(string typeName) { return TotalVolume(InTypes, typeName); }

        public Volume GetTotalOutVolumeForType(string typeName) { return TotalVolume(OutTypes, typeName); }

        private static Volume TotalVolume(SimpleConflictList<WaterTypeData> types, string typeName)
        {
            // Starts at zero cubic meters, so an empty or fully deleted list gives a zero volume.
            Volume total = new Volume(0, Volume.Subunit.cubic_meter);
            foreach (var type in types.Where(x => x.Conflict != ConflictType.Delete))
            {
                // A null typeName sums every type; otherwise only entries whose Description equals
                // it exactly, case included.
                if (typeName != null && type.Value.Description.Value != typeName) { continue; }
                if (type.Value.Volume.Value != null) { total += type.Value.Volume.Value.Value; }
            }
            return total;
        }

        private static double TotalCost(SimpleConflictList<WaterTypeData> types)
        {
            // Example: costs 10, null and 5, with the 5 marked Delete, give 10.
            return (from x in types where x.Conflict != ConflictType.Delete && x.Value.TotalCost.Value != null select x.Value.TotalCost.Value.Value).Sum();
        }

        protected override void InitImpl()
        {
            base.InitImpl();

            // Lists that are already set, such as ones read from JSON, are kept; only missing ones
            // are created empty.
            InTypes = InTypes ?? new SimpleConflictList<WaterTypeData>(8);
            OutTypes = OutTypes ?? new SimpleConflictList<WaterTypeData>(8);
        }

        #region Initialization
        public WaterDataRow Init() { InitImpl(); return this; }
        #endregion
    }
}
