/*
 * A dated electrical row; Init runs InitImpl, which fills Date through the base and then creates
 * any missing Usage or TotalCost.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Base.Tpa;
using Velrirel.Numerics.SI;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ElectricalDataRow : DataRow
    {
       
        public SimpleConflictValue<Energy?> Usage
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as the interface, so any ISimpleConflictValue&lt;double?&gt; may be stored here;
        /// InitImpl supplies a SimpleConflictValue when it is null.
        /// </summary>
        public ISimpleConflictValue<double?> TotalCost
        {
            get;
            set;
        }

        protected override void InitImpl()
        {
            base.InitImpl();

            Usage = Usage ?? new SimpleConflictValue<Energy?>();
            TotalCost = TotalCost ?? new SimpleConflictValue<double?>();
        }

        #region Initialization
        public ElectricalDataRow Init() { InitImpl(); return this; }
        #endregion
    }
}
