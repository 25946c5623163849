/*
 * Keeps one water type's volume together with three linked cost figures: the rate per cubic meter,
 * the rate per caller-chosen unit, and the inherited TotalCost. Each setter stores its argument
 * and derives the paired figure from the current volume. Setting a rate fills in the total, and
 * setting a total fills in the matching rate. InitImpl, which Init calls, must run first because
 * every setter dereferences the wrappers it creates.
 */
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class WaterTypeData : DataRowColumn
    {
        public SimpleConflictValue<Volume?> Volume { get; set; }
        public SimpleConflictValue<double?> CostPerCubicMeter { get; set; }
        public SimpleConflictValue<double?> CostPerUnit { get; set; }

        // ------------------------------------------------------------

        public void SetCostPerCubicMeter(double costPerCubicMeter)
        {
            CostPerCubicMeter.Value = costPerCubicMeter;
            if (Volume.Value.HasValue)
            {
                // Multiplying the Volume by the rate and reading it in cubic meters gives the
                // cost. For example, a rate of 2.5 over 40 cubic meters gives 100.
                TotalCost.Value = (costPerCubicMeter * Volume.Value.Value)[Velrirel.Numerics.SI.Volume.Subunit.cubic_meter];
            }
            else
            {
                // With no volume the total cannot be derived, so it is cleared rather than left
                // stale.
                TotalCost.Value = null;
            }
        }
        public void SetCostPerUnit(double costPerUnit, Volume.Subunit subunit)
        {
            CostPerUnit.Value = costPerUnit;
            if (Volume.Value.HasValue)
            {
                // The volume is read in the given subunit, so the rate must be per that unit. For
                // example, 0.003 per unit times 40000 units gives 120.
                TotalCost.Value = costPerUnit * Volume.Value.Value[subunit];
            }
            else
            {
                TotalCost.Value = null;
            }
        }

        public void SetTotalCost(double totalCost)
        {
            TotalCost.Value = totalCost;
            // Unlike the rate setters, a missing volume leaves the rate untouched, and a zero
            // volume clears it instead of dividing by zero.
            if (Volume.Value.HasValue)
            {
                double totalM3 = Volume.Value.Value[Velrirel.Numerics.SI.Volume.Subunit.cubic_meter];
                if (0 == totalM3)
                {
                    CostPerCubicMeter.Value = null;
                }
                else
                {
                    CostPerCubicMeter.Value = totalCost / totalM3;
                }
            }
        }


        public void SetTotalCostPerUnit(double totalCost, Volume.Subunit subunit)
        {
            TotalCost.Value = totalCost;
            if (Volume.Value.HasValue)
            {
                // Same as SetTotalCost, but the rate is stored per the given subunit. For example,
                // 120 over 40000 units gives 0.003.
                double totalVolume = Volume.Value.Value[subunit];
                if (0 == totalVolume)
                {
                    CostPerUnit.Value = null;
                }
                else
                {
                    CostPerUnit.Value = totalCost / totalVolume;
                }
            }
        }

        public override void InitImpl()
        {
            base.InitImpl();

            // Keeps wrappers that already exist, such as those filled by deserialization, and
            // creates only the missing ones.
            Volume = Volume ?? new SimpleConflictValue<Volume?>();
            CostPerCubicMeter = CostPerCubicMeter ?? new SimpleConflictValue<double?>();
            CostPerUnit = CostPerUnit ?? new SimpleConflictValue<double?>();
        }

        public WaterTypeData Init()
        {
            InitImpl();

            return this;
        }
    }
}
