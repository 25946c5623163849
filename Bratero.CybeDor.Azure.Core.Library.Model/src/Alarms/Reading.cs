using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the controller reading entity, adding no members of its own.
    /// </summary>
    public class Reading : ReadingEntity
    {
        public Reading()
        {
        }
    }
}
