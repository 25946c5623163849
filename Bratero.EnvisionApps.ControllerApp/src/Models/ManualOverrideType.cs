namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// How a manual control overrides its relay (default, timed, continuous).
    /// </summary>
    public class ManualOverrideType
    {
        public ManualOverrideType(int overrideTypeId, string overrideTypeName)
        {
            OverrideTypeId = overrideTypeId;
            OverrideTypeName = overrideTypeName;
        }

        public int OverrideTypeId { get; set; }

        public string OverrideTypeName { get; set; }
    }
}
