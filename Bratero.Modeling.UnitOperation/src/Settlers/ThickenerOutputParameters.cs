/*
 * Adds the thickener rise rate and detention time to the settler outputs.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Settlers
{
    public class ThickenerOutputParameters : SettlerOutputParameters
    {
        public Velocity RiseRate { get; set; }
        public Time DetentionTime { get; set; }
    }
}
