/*
 * Holds one measurement option, with its option group, option id, display name and resource name,
 * plus a flag for whether the option is enabled.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Measurements
{
    public class MeasurementOptionDetailEntity
    {
        public int OptionGroupId { get; set; }
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public string OptionResourceName { get; set; }
        public bool IsEnabled { get; set; }
        public MeasurementOptionDetailEntity()
        {
        }
        /// <summary>
        /// IsEnabled is not set here, so it stays false until a caller assigns it.
        /// </summary>
        public MeasurementOptionDetailEntity(int optionGroupId, int optionId, string optionName, string optionResourceName)
        {
            OptionGroupId = optionGroupId;
            OptionId = optionId;
            OptionName = optionName;
            OptionResourceName = optionResourceName;
        }
    }
}
