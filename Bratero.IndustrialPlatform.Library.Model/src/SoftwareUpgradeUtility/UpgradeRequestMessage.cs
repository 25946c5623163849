/*
 * Message fields, all strings: version, msg, appId, baseUrl, temporaryOverrideManual,
 * packageVersion and packageName. Even the override flag is text here, unlike the bool
 * OverrideManual in UpgradeControllerData.
 */
namespace Bratero.IndustrialPlatform.Library.Model.SoftwareUpgradeUtility
{
    public class UpgradeRequestMessage
    {
        public string version { get; set; }
        public string msg { get; set; }
        public string appId { get; set; }
        public string baseUrl { get; set; }
        public string temporaryOverrideManual { get; set; }
        public string packageVersion { get; set; }
        public  string packageName { get; set; }

        public UpgradeRequestMessage() { }
    }

}
