/*
 * Holds an Id and the list of SiteCpIds linked to it, both as strings.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class GovSiteDetail
    {
        public string Id { get; set; }
        public List<string> SiteCpIds { get; set; }
    }
}
