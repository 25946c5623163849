/*
 * Groups energy sites by user email so that each email maps to one EnergyUser.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement.Energy
{
    public class EnergyUserCollection
    {
        public Dictionary<string, EnergyUser> Users { get; private set; }

        public EnergyUserCollection()
        {
            this.Users = new Dictionary<string, EnergyUser>();
        }

        /// <summary>
        /// Reuses the user stored under this exact email. The dictionary's default comparer is
        /// case-sensitive, so emails that differ only in case become separate users. A null email
        /// throws.
        /// </summary>
        public void Add(string email, EnergySite site)

        {
            EnergyUser user = null;

            if (Users.TryGetValue(email, out user))
            {
                // Skips a site whose SiteId the user already has, so repeated calls never
                // duplicate a site.
                if (!user.Sites.Any(x => x.SiteId == site.SiteId))
                {
                    user.Sites.Add(site);
                }
            }
            else
            {
                Users.Add(email, new EnergyUser(email, site));
            }

        }
    }
}
