/*
 * Model type that adds nothing to UserEnabledFeaturesEntity except its constructors, which pass
 * user id, feature id and name to the base.
 */
using Bratero.EnvisionPlatform.Library.Entity.Foundation;

namespace Bratero.EnvisionPlatform.Library.Model.Foundation
{
    public class UserEnabledFeatures : UserEnabledFeaturesEntity
    {
        public UserEnabledFeatures() { }

        public UserEnabledFeatures(int userId, int featureId, string name) : base(userId, featureId, name)
        {
        }
    }
}
