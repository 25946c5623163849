/*
 * A dated row made of per-fuel entries, with usage and cost totals over the entries not marked for
 * deletion. Init runs the base Date setup and then creates the FuelTypes list if it is missing.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class FuelDataRow : DataRow
    {
       
        public SimpleConflictList<FuelTypeData> FuelTypes { get; set; }

        [JsonIgnore]
        public Energy TotalUsage
        {
            get
            {
                // Null usages are skipped, so a row with no fuel entries, or only deleted or empty
                // ones, reports zero energy.
                Energy total = new Energy( 0d, default( Energy.Subunit ) );

                foreach( var row in FuelTypes.Where( x => x.Conflict != ConflictType.Delete ) )
                {
                    if( row.Value.Usage.Value != null ) { total += row.Value.Usage.Value.Value; }
                }

                return total;
            }
        }

        [JsonIgnore]
        public double TotalCost
        {
            get
            {
                // Filters out deleted entries and null costs before summing, and Sum returns 0 for
                // an empty selection.
                return (from x in FuelTypes where x.Conflict != ConflictType.Delete && x.Value.TotalCost.Value != null select x.Value.TotalCost.Value.Value).Sum();
            }
        }


        protected override void InitImpl()
        {
            base.InitImpl();

            FuelTypes = FuelTypes ?? new SimpleConflictList<FuelTypeData>( 8 );
        }

        #region Initialization
        public FuelDataRow Init() { InitImpl(); return this; }
        #endregion

    }
}
