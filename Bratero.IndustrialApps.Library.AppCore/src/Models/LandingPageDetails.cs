/*
 * Header and value text pair for one item shown on a landing page.
 */
namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class LandingPageDetails
    {
        public string Header { get; set; }
        public string Value { get; set; }
    }
}
