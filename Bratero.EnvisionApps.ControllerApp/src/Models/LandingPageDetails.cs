/*
 * A header and value text pair, with no change notification.
 */
namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class LandingPageDetails
    {
        public string Header { get; set; }

        public string Value { get; set; }
    }
}
