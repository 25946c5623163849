/*
 * Pairs an email with separate staging and production facility lists, which stay null until
 * assigned.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class AdminAccess
    {
        public string Email { get; set; }

        public List<Facility> StgFacilityId { get; set; }
        public List<Facility> ProdFacilityId { get; set; }
    }
}
