/*
 * Three shapes for favorite sharing: a request pairing a favorite id with the user ids to share it
 * with, a user row built entirely through the base entity constructor, and a site-and-search-text
 * filter.
 */
using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

public class SharedFavoriteData
{
    public List<long> userIds { get; set; }

    public string favoriteId { get; set; }
}

public class SharedFavoriteUser : SharedFavoriteUsersEntity
{
    public SharedFavoriteUser(long userId, string firstName, string lastName, string emailAddress, int userTypeid) : base(userId, firstName, lastName, emailAddress, userTypeid)
    {
    }
}

public class UserListSharedFavorites
{
    public List<long> siteIds { get; set; }
    public string searchText { get; set; }
}
