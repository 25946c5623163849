
/*
 * Holds analytics data for one user: an id, name and email, the last app version, and territory
 * and district access strings. Each constructor overload fills a different subset and leaves the
 * other properties null.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Analytics
{
    /// <summary>
    /// Entity class holding DataAnalytics details.
    /// </summary>
    public class DataAnalyticsEntity
    {
        public int UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string LastAppVersion { get; set; }

        public string TerritoryAccess { get; set; }

        public string DistrictAccess { get; set; }

        public DataAnalyticsEntity()
        {
        }

        /// <summary>
        /// This fills only the identity fields, so LastAppVersion, TerritoryAccess and
        /// DistrictAccess stay null.
        /// </summary>
        public DataAnalyticsEntity(int userId, string firstName, string lastName, string emailAddress)
        {
            UserId = userId;
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
        }

        /// <summary>
        /// Only UserId and LastAppVersion are set, so FirstName, LastName and EmailAddress remain
        /// null.
        /// </summary>
        public DataAnalyticsEntity(int userId, string lastAppVersion)
        {
            UserId = userId;
            LastAppVersion = lastAppVersion;
        }

        /// <summary>
        /// This sets the same fields as the four-argument overload plus the two access strings;
        /// LastAppVersion stays null.
        /// </summary>
        public DataAnalyticsEntity(int userId, string firstName, string lastName, string emailAddress, string territoryAccess, string districtAccess)
        {
            UserId = userId;
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            TerritoryAccess = territoryAccess;
            DistrictAccess = districtAccess;
        }
    }
}
