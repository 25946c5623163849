namespace Bratero.EnvisionPlatform.Library.Entity.Foundation
{
    /// <summary>
    /// Entity class holding Foundation Entity details.
    /// </summary>
    public class UserEnabledFeaturesEntity
    {
        /// <summary>
        /// UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Feature Id
        /// </summary>
        public int FeatureId { get; set; }

        /// <summary>
        /// Feature Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of UserEnabledFeaturesEntity class.
        /// </summary>
        public UserEnabledFeaturesEntity()
        {

        }

        /// <summary>
        /// Initializes a new instance of UserEnabledFeaturesEntity class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="featureId">FeatureId</param>
        /// <param name="name">Name of the Foundation Feature</param>
        public UserEnabledFeaturesEntity(int userId, int featureId, string name)
        {
            // Each instance pairs one user with one enabled feature; a user with several features
            // needs several instances.
            UserId = userId;
            FeatureId = featureId;
            // Name is stored as given and is not checked against FeatureId.
            Name = name;
        }
    }
}
