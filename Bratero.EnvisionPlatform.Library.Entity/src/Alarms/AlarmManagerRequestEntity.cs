using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using System;

using System.Diagnostics.CodeAnalysis;


namespace Bratero.EnvisionPlatform.Library.Entity.Alarms
{
    /// <summary>
    /// <para type="description">Represents a AlarmManagerRequestEntity</para>
    /// </summary>
	public class AlarmManagerRequestEntity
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
		/// The RequestStatusType of the Master Configuration Request
		/// </summary>
		public LiteConfigRequestStatusType RequestStatusType { get; set; }

        /// <summary>
        /// The MasterConfigResponseType of the Master Configuration Request
        /// </summary>
        public LiteConfigResponseType? ResponseType { get; set; }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the AlarmManagerRequestEntity class.
        /// </summary>
        public AlarmManagerRequestEntity()	// constructor
        {

        }

        /// <summary>
        /// Creates a new instance of the AlarmManagerRequestEntity class.
        /// </summary>
        /// <param name="requestGUID"></param>
        /// <param name="requestedBy"></param>
        /// <param name="controllerId"></param>
        /// <param name="requestedOn"></param>
        /// <param name="completedOn"></param>
        /// <param name="requestType"></param>
        /// <param name="requestStatusType"></param>
        /// <param name="responseType"></param>
        public AlarmManagerRequestEntity(Guid requestGUID, Int32 requestedBy, Int32 controllerId, DateTime requestedOn, DateTime? completedOn, Int32 requestType, Int32 requestStatusType, Int32? responseType)	// constructor
        {
            //Set values
            this.RequestGUID = requestGUID;
            this.RequestedBy = requestedBy;
            this.ControllerId = controllerId;
            // RequestedOn is not nullable and is stored as given, so a caller that has no start
            // time supplies DateTime.MinValue rather than null.
            this.RequestedOn = requestedOn;
            // CompletedOn stays null while the request is still open; this constructor never fills
            // it in from the status.
            this.CompletedOn = completedOn;
            // The integer is cast straight to the enum with no range check, so a value with no
            // matching member is kept as that raw number rather than rejected.
            this.RequestType = (LiteConfigRequestType)requestType;
            // Same unchecked cast as the request type; an unknown status code survives as its raw
            // number and will not match any named status in later comparisons.
            this.RequestStatusType = (LiteConfigRequestStatusType)requestStatusType;
            // A null code stays null, meaning no response has been recorded yet; a non-null code
            // is cast without validation, so unknown values pass through.
            this.ResponseType = (LiteConfigResponseType?)responseType;        }
        #endregion
    }
}
