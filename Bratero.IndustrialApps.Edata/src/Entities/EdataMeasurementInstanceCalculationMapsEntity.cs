/*
 * Describes one row of a SQLite table that records, for a measurement instance at a context point,
 * a variable name, a from and a to measurement instance id, a unit, and a calculation type and
 * measurement id.
 */
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Calculation data
    /// </summary>
    public class EdataMeasurementInstanceCalculationMapsEntity {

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
        /// Held as a plain int rather than an enum, so any integer can be stored.
        /// </summary>
        public int CalculationTypeId { get; set; }

        public long CalculationMeasurementId { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

    }
}
