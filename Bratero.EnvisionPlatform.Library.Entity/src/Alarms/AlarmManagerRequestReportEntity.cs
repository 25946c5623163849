using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using System;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace Bratero.EnvisionPlatform.Library.Entity.Alarms
{
    /// <summary>
    /// <para type="description">Represents a AlarmManagerRequestReportEntity</para>
    /// </summary>
	public class AlarmManagerRequestReportEntity
    {
        #region Properties


        /// <summary>
        /// The RequestGUID of the Master Configuration Request
        /// </summary>
        public Guid RequestGUID { get; set; }

        /// <summary>
        /// The RequestedBy ID of the Master Configuration Request
        /// </summary>
        public Int32 RequestedBy { get; set; }

        /// <summary>
        /// The ControllerID 
        /// </summary>
        public Int32 ControllerId { get; set; }

        /// <summary>
        /// The start DateTime of the Master Configuration Request
        /// </summary>
        public DateTime RequestedOn { get; set; }

        /// <summary>
        /// The CompletedOn DateTime of the Master Configuration Request
        /// </summary>
        public DateTime? CompletedOn { get; set; }

        /// <summary>
        /// The RequestType of the Master Configuration Request
        /// </summary>
        public LiteConfigRequestType RequestType { get; set; }

        /// <summary>
        /// The RequestTypeString of the Master Configuration Request
        /// </summary>
        public string RequestTypeString { get; set; }

        /// <summary>
        /// The RequestStatusType of the Master Configuration Request
        /// </summary>
        public LiteConfigRequestStatusType RequestStatusType { get; set; }
        /// <summary>
        /// The RequestStatusTypeString of the Master Configuration Request
        /// </summary>
        public string RequestStatusTypeString { get; set; }

        /// <summary>
        /// The MasterConfigResponseType of the Master Configuration Request
        /// </summary>
        public LiteConfigResponseType? ResponseType { get; set; }

        /// <summary>
        /// The ResponseTypestring of the Master Configuration Request
        /// </summary>
        public string ResponseTypeString { get; set; }

        /// <summary>
        /// The Email Address of the Configuration
        /// </summary>
        public string EmailAddress { get; set; }
        /// <summary>
        /// The SerialNo of the Configuration
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// The Controller tech details
        /// </summary>
        public ControllerTechnologyType ControllerTechnologyId { get; set; }

        /// <summary>
        /// The Controller tech details
        /// </summary>
        public string ControllerTechDescription { get; set; }

        /// <summary>
        /// The Sales District of the Configuration
        /// </summary>
        public string SalesDistrict { get; set; }

        /// <summary>
        /// The ControlParameter of the Configuration
        /// </summary>
        public List<ControlParameter> controlParameter { get; set; }

        /// <summary>
        /// The ManualControl of the Configuration
        /// </summary>
        public List<ManualControl> manualControl { get; set; }

        /// <summary>
        /// The TimerSchedule of the Configuration
        /// </summary>
        public List<TimerSchedule> timerSchedule { get; set; }
       
        /// <summary>
        /// The Slave of the Configuration
        /// </summary>
        public List<Slave> slaveDetail { get; set; }

        /// <summary>
        /// The Controller is Every Drop
        /// </summary>
        public bool IsNextGenController { get; set; }

        /// <summary>
        /// The ControllerType of the Controller
        /// </summary>
        public string ControllerType { get; set; }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the AlarmManagerRequestReportEntity class.
        /// </summary>
        public AlarmManagerRequestReportEntity()	// constructor
        {

        }

        /// <summary>
        /// Creates a new instance of the AlarmManagerRequestReportEntity class.
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <param name="serialNo"></param>
        /// <param name="requestGUID"></param>
        /// <param name="requestedBy"></param>
        /// <param name="controllerId"></param>
        /// <param name="requestedOn"></param>
        /// <param name="completedOn"></param>
        /// <param name="requestType"></param>
        /// <param name="requestStatusType"></param>
        /// <param name="responseType"></param>
        /// <param name="controllerTechnologyId"></param>
        /// <param name="controllerTechDescription"></param>
        /// <param name="salesDistrict"></param>
        /// <param name="isNextGenController"></param>
        /// <param name="controllerType"></param>
        public AlarmManagerRequestReportEntity(string emailAddress, string serialNo,
            Guid requestGUID, Int32 requestedBy, Int32 controllerId, DateTime requestedOn, DateTime? completedOn, Int32 requestType,
            Int32 requestStatusType, Int32? responseType, ControllerTechnologyType controllerTechnologyId,
            string controllerTechDescription, string salesDistrict, bool isNextGenController, string controllerType)	// constructor
        {
            //Set values
            this.RequestGUID = requestGUID;
            this.RequestedBy = requestedBy;
            this.ControllerId = controllerId;
            this.RequestedOn = requestedOn;
            // CompletedOn stays null for a request that has not finished.
            this.CompletedOn = completedOn;
            // The request type arrives as a raw integer and is cast without a range check, so an
            // unrecognised code is kept as its number; RequestTypeString is not derived here and
            // stays null unless set separately.
            this.RequestType = (LiteConfigRequestType)requestType;
            // Unchecked cast as for the request type; RequestStatusTypeString is not filled in by
            // this constructor and stays null until assigned.
            this.RequestStatusType = (LiteConfigRequestStatusType)requestStatusType;
            // Null means no response yet and is preserved; a non-null code is cast as is, and
            // ResponseTypeString is left for the caller to set.
            this.ResponseType = (LiteConfigResponseType?)responseType;
            this.EmailAddress = emailAddress;
            this.SerialNo = serialNo;
            // The technology value is taken already typed, unlike the request codes above, so no
            // cast happens here.
            this.ControllerTechnologyId = controllerTechnologyId;
            this.ControllerTechDescription = controllerTechDescription;
            this.SalesDistrict = salesDistrict;
            this.IsNextGenController = isNextGenController;
            // controlParameter, manualControl, timerSchedule and slaveDetail are not created by
            // either constructor, so they stay null until a caller assigns lists to them.
            this.ControllerType = controllerType;
        }

        #endregion

        /// <summary>
        /// Holds one name and value pair from a configuration; both are strings, so any numeric
        /// parameter arrives as text and is not parsed here.
        /// </summary>
        public class ControlParameter
        {
            public string ParamerterName { get; set; }
            public string ParameterValue { get; set; }

            public ControlParameter()
            {
                
            }
        }
        /// <summary>
        /// One manual control setting; unlike ControlParameter its value is an integer, so a
        /// missing value reads as 0, not null.
        /// </summary>
        public class ManualControl
        {
            public string ManualValueName { get; set; }
            public int ManualValues { get; set; }

            public ManualControl()
            {
                
            }
        }
        /// <summary>
        /// Interval and frequency are kept as text exactly as supplied; no unit or format is
        /// enforced by this class.
        /// </summary>
        public class TimerSchedule
        {
            public string FeedInterval { get; set; }
            public string FeedFrequency { get; set; }

            public TimerSchedule()
            {
                
            }
        }
        /// <summary>
        /// Links a product to an output device on a slave; Ratio is nullable so a slave with no
        /// ratio stays null rather than reading as 0.
        /// </summary>
        public class Slave
        {
            public Int32 ProductId { get; set; }
            public Int32 OutputDeviceId { get; set; }
            public string ProductOutputDeviceName { get; set; }
            /// <summary>
            /// Null means no ratio was supplied; 0 would be a real ratio of zero.
            /// </summary>
            public double? Ratio { get; set; }

            public Slave()
            {
                
            }
        }
	}
}
