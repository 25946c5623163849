/*
 * SQLite row for one option tied to a measurement instance and context point; ModelExtensions
 * copies only the group id, option id, name and resource name to the UI model.
 */
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    public class EdataMeasurementOptionsEntity {

        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementOptionId { get; set; }
        public long OptionGroupId { get; set; }
        public int OptionId { get; set; }
        public string OptionName { get; set; }
        public string OptionResourceName { get; set; }
        public bool IsEnabled { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }

}
