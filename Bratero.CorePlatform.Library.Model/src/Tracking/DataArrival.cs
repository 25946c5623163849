/*
 * Model form of DataArrivalEntity with no members of its own; the three-argument constructor
 * passes the context point id, measurement date and last-received time straight to the entity.
 */
using Bratero.CorePlatform.Library.Entity.Tracking;

namespace Bratero.CorePlatform.Library.Model.Tracking
{
    public class DataArrival : DataArrivalEntity
    {
        #region ' Constructors '

        public DataArrival()
        {
        }

        public DataArrival(long contextPointId, DateTime measurementDate, DateTime lastReceived)
            : base(contextPointId, measurementDate, lastReceived)
        {
        }
        #endregion
    }
}
