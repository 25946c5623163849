using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Entity.Alarms;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Base;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Facilities Details Model
    /// </summary>
    public class Facility : FacilityEntity
    {
        /// <summary>
        /// Text status, unlike ControllerFacility.AlarmStatus, which is a bool.
        /// </summary>
        public string AlarmStatus { get; set; }

        /// <summary>
        /// Facility default Constructor
        /// </summary>
        public Facility() { }

        /// <summary>
        /// Facility Constructor which accepts all the parameters
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="facilityId"></param>
        /// <param name="facilityName"></param>
        /// <param name="customerName"></param>
        /// <param name="soldTo"></param>
        /// <param name="shipTo"></param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="status"></param>
        /// <param name="displayName"></param>
        /// <param name="cityAndState"></param>
        /// <param name="soldToAndShipTo"></param>
        public Facility(int customerId, int facilityId,
            string facilityName, string customerName, string soldTo, string shipTo,
            string city, string state, int status, string displayName, string cityAndState,
            string soldToAndShipTo) : base(customerId, facilityId, facilityName, customerName, soldTo, shipTo, city, state, status, displayName, cityAndState, soldToAndShipTo)
        {

        }
    }

    /// <summary>
    /// Adds units, the configured alarm limits and the XML property name to the base parameter
    /// identity.
    /// </summary>
    public class ControllerParameterInfo : ControllerParameterInfoEntity
    {
        /// <summary>
        /// Controller Parameter Units
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Controller Parameter Configured Minimum Value
        /// </summary>
        public double? AlarmLowLimit { get; set; }

        /// <summary>
        /// Controller Parameter Configured Maximum Value
        /// </summary>
        public double? AlarmHighLimit { get; set; }

        /// <summary>
        /// properties  name which matches XML
        /// </summary>
        public string XMLName { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>
        public ControllerParameterInfo() : base() { }

        /// <summary>
        /// Constructor which accepts all the parameters
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="parameterId"></param>
        /// <param name="genericParameterName"></param>
        /// <param name="specificParameterName"></param>
        /// <param name="units"></param>
        /// <param name="alarmLowLimit"></param>
        /// <param name="alarmHighLimit"></param>
        /// <param name="xmlName"></param>
        public ControllerParameterInfo(int controllerId, short parameterId,
            string genericParameterName, string specificParameterName,
            string units, double? alarmLowLimit, double? alarmHighLimit, string xmlName) : base(controllerId, parameterId, genericParameterName, specificParameterName)
        {
            // The limits stay nullable, so a missing low or high limit stays null and does not
            // become 0.
            this.Units = units;
            this.AlarmLowLimit = alarmLowLimit;
            this.AlarmHighLimit = alarmHighLimit;
            this.XMLName = xmlName;
        }
    }


    /// <summary>
    /// Alarm Log Details Model
    /// </summary>
    public class AlarmLogDetails : ContAlarmLogLite
    {
        /// <summary>
        /// Controller Alarm Confirmation Value
        /// </summary>
        public bool IsAlarmAcknowledged { get; set; }

        /// <summary>
        /// Constructor with Initializing values 
        /// </summary>
        /// <param name="contAlarmLogID"></param>
        /// <param name="alarmId"></param>
        /// <param name="controllerId"></param>
        /// <param name="alarm"></param>
        /// <param name="alarmTime"></param>
        /// <param name="value"></param>
        /// <param name="status"></param>
        /// <param name="criticality"></param>
        /// <param name="clearedOn"></param>
        /// <param name="isAlarmAcknowledged"></param>
        /// <param name="ctrlAlarmMsgId"></param>
        public AlarmLogDetails(int contAlarmLogID, int alarmId, int controllerId, int ctrlAlarmMsgId, string alarm, DateTime? alarmTime, double? value, byte? status, byte? criticality, DateTime? clearedOn, bool isAlarmAcknowledged) :
            base(contAlarmLogID, alarmId, controllerId, ctrlAlarmMsgId, alarm, alarmTime, value, status, criticality, clearedOn)
        {
            // Only the acknowledgement flag is added here; the other log fields pass unchanged to
            // the base.
            this.IsAlarmAcknowledged = isAlarmAcknowledged;
        }
    }
}
