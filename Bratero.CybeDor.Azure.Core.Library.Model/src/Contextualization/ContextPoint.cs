using Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Contextualization
{
    /// <summary>
    /// Model-layer type over the context point entity, adding no members of its own.
    /// </summary>
    public class ContextPoint : ContextPointEntity
    {
        public ContextPoint()
        {
        }
    }
}
