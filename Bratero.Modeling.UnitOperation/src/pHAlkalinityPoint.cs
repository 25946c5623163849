/*
 * Immutable pairing of a pH value with an MAlkalinity; the constructor chains to this() so the
 * struct's auto-properties can be assigned.
 */
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation
{
    public struct pHAlkalinityPoint
    {
        public double pH { get; private set; }
        public MAlkalinity Alkalinity { get; private set; }

        public pHAlkalinityPoint(double ph, MAlkalinity alk)
            : this()
        {
            pH = ph;
            Alkalinity = alk;
        }

    }
}
