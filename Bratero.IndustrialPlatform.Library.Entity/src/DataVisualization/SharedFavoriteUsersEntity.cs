/*
 * Holds a user's id, name, email and user type id. It can be filled through the setters or all at
 * once through the constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
    public class SharedFavoriteUsersEntity
    {
		public long UserId { get; set; }
		public string? FirstName { get; set; }
		public string? LastName { get; set; }
		public string? EmailAddress { get; set; }
		/// <summary>
		/// Stored as a plain int; nothing here maps it to named values.
		/// </summary>
		public int UserTypeId { get; set; }

		public SharedFavoriteUsersEntity() { }

		public SharedFavoriteUsersEntity(long userId, string? firstName, string? lastName, string? emailAddress, int userTypeid)
        {
			UserId = userId;
			FirstName = firstName;
			LastName = lastName;
			EmailAddress = emailAddress;
			UserTypeId = userTypeid;
		}

	}
}
