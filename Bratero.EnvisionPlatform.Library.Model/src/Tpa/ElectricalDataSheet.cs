/*
 * Holds electrical data rows and derives totals over them, skipping rows marked for deletion. Init
 * must run first so that Rows is not null.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ElectricalDataSheet : Sheet
    {
       
        public SimpleConflictList<ElectricalDataRow> Rows
        {
            get;
            set;
        }

        [JsonIgnore]
        public Energy TotalUsage
        {
            get
            {
                // Starts from zero in the default subunit, and rows whose Usage is null add
                // nothing, so an empty or all-null sheet yields zero.
                Energy total = new Energy( 0d, default( Energy.Subunit ) );

                foreach( var row in Rows.Where( x => x.Conflict != ConflictType.Delete ) )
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
                // Sums only non-deleted rows that have a cost: rows costing 100, 50 (deleted) and
                // null give 100, and Sum returns 0 when no row qualifies.
                return (from x in Rows where x.Conflict != ConflictType.Delete && x.Value.TotalCost.Value != null select x.Value.TotalCost.Value.Value).Sum();
            }
        }

        public override Sheet Init( Tpa.Assessment assessment )
        {
            base.Init( assessment );

            Rows = Rows ?? new SimpleConflictList<ElectricalDataRow>( 13 );
            return this;
        }

        public ElectricalDataSheet() : base( SheetId.ElectricalData, TpaResources.SheetElectricalData ) { }

    }
}
