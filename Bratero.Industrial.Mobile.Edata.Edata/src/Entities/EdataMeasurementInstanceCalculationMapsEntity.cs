/*
 * SQLite row linking a measurement instance and context point to a variable name, a from/to
 * measurement instance pair, a unit of measure, a calculation type id and a calculation
 * measurement id.
 */
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataMeasurementInstanceCalculationMapsEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementCalcId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public long MeasurementId { get; set; }
        public string VariableName { get; set; }
        public long FromMeasurementInstanceId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        public string UoM { get; set; }
        /// <summary>
        /// CalculationTypeId is a plain int, not an enum, so any value is stored as given.
        /// </summary>
        public int CalculationTypeId { get; set; }
        public long CalculationMeasurementId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
#pragma warning restore 1591
