/*
 * Makes DataAnalyticsEntity available as a model class with no state of its own; each constructor
 * passes its arguments unchanged to the base constructor with the same parameter list.
 */
using Bratero.EnvisionPlatform.Library.Entity.Analytics;

namespace Bratero.EnvisionPlatform.Library.Model.Analytics
{
    public class DataAnalytics : DataAnalyticsEntity
    {
        public DataAnalytics() : base()
        {

        }

        public DataAnalytics(int userId, string firstName, string lastName, string emailAddress) : base(userId, firstName, lastName, emailAddress)
        {
        }

        /// <summary>
        /// Unlike the other overloads, this one takes no name or email arguments.
        /// </summary>
        public DataAnalytics(int userId, string lastAppVersion) : base(userId, lastAppVersion)
        {
        }

        public DataAnalytics(int userId, string firstName, string lastName, string emailAddress, string territoryAccess, string districtAccess) : base(userId, firstName, lastName, emailAddress, territoryAccess, districtAccess)
        {
        }
    }
}
