namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// An OIP user as the recommendation pages list it: the library's user with its display name
    /// and the type ids.
    /// </summary>
    public class OipUser : Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser
    {
        public string FirstAndLastName { get; set; }

        public int UserTypeId { get; set; }

        public int UserStatusTypeId { get; set; }
    }
}
