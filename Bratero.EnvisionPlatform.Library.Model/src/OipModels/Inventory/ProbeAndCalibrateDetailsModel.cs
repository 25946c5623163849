using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Contains details used in primary and probe and calibration
    /// </summary>
    public class ProbeAndCalibrateDetailsModel
    {
        /// <summary>
        /// Gets or sets the Tank Identifier
        /// </summary>
        public string TankId { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementTypeId
        /// </summary>
        public int MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the ProbeId
        /// </summary>
        public int ProbeId { get; set; }

        /// <summary>
        /// Gets or sets the TimeZoneId
        /// </summary>
        public int TimeZoneId { get; set; }

        /// <summary>
        /// Gets or sets the UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the Probe Name
        /// </summary>
        public string ProbeName { get; set; }

        /// <summary>
        /// Gets or sets the signaltype
        /// </summary>
        public string SignalType { get; set; }

        /// <summary>
        /// Gets or sets the NodeId
        /// </summary>
        public int NodeID { get; set; }

        /// <summary>
        /// Gets or sets the NodeSerial
        /// </summary>
        public string NodeSerial { get; set; }

        /// <summary>
        /// Gets or sets the facility Phone number
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the Controller Part Model Number
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets whether probe exist
        /// </summary>
        public bool IsProbeExist { get; set; }

        /// <summary>
        /// Gets or sets the FacilityId
        /// </summary>
        public int FacilityID { get; set; }

        /// <summary>
        /// Gets or sets the calculated Full level
        /// </summary>
        public double TankMax { get; set; }

        /// <summary>
        /// Gets or sets the TankType
        /// </summary>
        public string TankType { get; set; }

        /// <summary>
        /// Gets or sets the probe empty reading
        /// </summary>
        public double? ProbeMeaMin { get; set; }

        /// <summary>
        /// Gets or sets the probe full reading
        /// </summary>
        public double? ProbeMeaMax { get; set; }

        /// <summary>
        /// Gets or sets the InventoryTypeId
        /// </summary>
        public int InventoryTypeId { get; set; }

        /// <summary>
        /// Gets or sets the BaseUnit
        /// </summary>
        public string BaseUnit { get; set; }

        /// <summary>
        /// Gets or sets the RatedCapacity
        /// </summary>
        public double? RatedCapacity { get; set; }

        /// <summary>
        /// Gets or sets the SubUnit
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Gets or sets the ParameterId
        /// </summary>
        public int ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the ControllerId
        /// </summary>
        public int ControllerId { get; set; }
    }
}
