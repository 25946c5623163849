/*
 * SQLite row for one option of a measurement instance, grouped by OptionGroupId. The list
 * conversion in ModelExtensions passes on only the group id, option id, name and resource name.
 */
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataMeasurementOptionsEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementOptionId { get; set; }
        public long OptionGroupId { get; set; }
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public string OptionResourceName { get; set; }
        /// <summary>
        /// IsEnabled is not read by that conversion, so disabled rows still reach the UI list.
        /// </summary>
        public bool IsEnabled { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
#pragma warning restore 1591
