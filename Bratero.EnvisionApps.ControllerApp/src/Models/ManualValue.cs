namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A manual value choice of a manual control (ON/OFF or a percentage).
    /// </summary>
    public class ManualValue
    {
        public ManualValue(int manualValueId, string manualValueName)
        {
            ManualValueId = manualValueId;
            ManualValueName = manualValueName;
        }

        public int ManualValueId { get; set; }

        public string ManualValueName { get; set; }
    }
}
