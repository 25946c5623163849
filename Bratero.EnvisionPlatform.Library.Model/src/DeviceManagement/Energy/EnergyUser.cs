/*
 * Pairs a user's email with the sites that user can see; the list always exists after either
 * constructor runs.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement.Energy
{
    public class EnergyUser
    {
        public int UserId { get; set; }
        public string Email { get; set; }
        public List<EnergySite> Sites { get; private set; }

        public EnergyUser()
        {
            Sites = new List<EnergySite>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Sites exists before the first site is added.
        /// </summary>
        public EnergyUser(string email, EnergySite site) : this()
        {
            this.Email = email;
            Sites.Add(site);
        }
    }
}
