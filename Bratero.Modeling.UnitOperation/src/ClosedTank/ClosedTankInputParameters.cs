/*
 * Holds the closed tank inputs. CalculationMode chooses whether the outlet pressure is set from
 * OutletPressure or computed as feed pressure minus PressureDrop.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ClosedTank
{
    public class ClosedTankInputParameters
    {
        public DifferentialPressure PressureDrop
        {
            get;
            set;
        }

        public Pressure OutletPressure
        {
            get;
            set;
        }

        public ClosedTankCalculationMode CalculationMode
        {
            get;
            set;
        }

        /// <summary>
        /// Public default constructor - required for serialization.
        /// </summary>
        public ClosedTankInputParameters() { }
    }
}
