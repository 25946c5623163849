using System;
using Bratero.EnvisionPlatform.Library.Base.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;

namespace Bratero.EnvisionPlatform.Library.Entity.Hierarchy
{

    /// <summary>
    /// Entity class used for holding controller management information
    /// </summary>
    /// <seealso cref="Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry.ControllerLiteEntity" />
    public class ControllerForMgmtEntity : ControllerLiteEntity
    {

        /// <summary>
        /// Gets or sets the email method.
        /// </summary>
        /// <value>
        /// The email method.
        /// </value>
        public ConnectionType? EmailMethod { get; set; }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public ControllerStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the time modified on.
        /// </summary>
        /// <value>
        /// The time modified on.
        /// </value>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Gets or sets the time data last call.
        /// </summary>
        /// <value>
        /// The time data last call.
        /// </value>
        public DateTime? DataLastCall { get; set; }
        /// <summary>
        /// Gets or sets the end time of the data file processed.
        /// </summary>
        /// <value>
        /// The end time of the data file processed.
        /// </value>
        public DateTime? DataFileProcessedOn { get; set; }

        /// <summary>
        /// Gets or sets the representative.
        /// </summary>
        /// <value>
        /// The representative.
        /// </value>
        public string Rep { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerForMgmtEntity"/> class.
        /// </summary>
        public ControllerForMgmtEntity()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerForMgmtEntity"/> class.
        /// </summary>
        /// <param name="controllerId">The controller identifier.</param>
        /// <param name="facilityId">The facility identifier.</param>
        /// <param name="serialNo">The serial no.</param>
        /// <param name="modelNo">The model no.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="conTechId">The con tech identifier.</param>
        /// <param name="isNextGenController">if set to <c>true</c> [is next gen controller].</param>
        /// <param name="emailMethod">The email method.</param>
        /// <param name="status">The status.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="dataLastCall">The data last call.</param>
        /// <param name="dataFileProcessedOn">The data file processed on.</param>
        /// <param name="rep">The rep.</param> 
        public ControllerForMgmtEntity(int controllerId, int facilityId,  string serialNo,  string modelNo,
                                        string systemName, short conTechId, bool? isNextGenController, byte? emailMethod,
                                        byte status, DateTime modifiedOn, DateTime? dataLastCall, DateTime? dataFileProcessedOn, string rep)
            : base(controllerId, facilityId, string.Empty, serialNo, null, null, modelNo, systemName, conTechId, isNextGenController, null,
                  1, null, null) 
        {

            // A null emailMethod leaves EmailMethod null instead of casting to the enum's zero
            // value.
            if (emailMethod.HasValue)
            {
                // The byte is cast directly to ConnectionType; a number with no matching member is
                // not rejected.
                EmailMethod = (ConnectionType)emailMethod.Value;
            }
            // Status is not nullable, so every controller gets a ControllerStatus even if the byte
            // has no matching member.
            Status = (ControllerStatus)status;
            // ModifiedOn is required here, while DataLastCall and DataFileProcessedOn may be null
            // when no data has arrived.
            ModifiedOn = modifiedOn;
            DataLastCall = dataLastCall;
            DataFileProcessedOn = dataFileProcessedOn;
            // Rep is stored as given and may be null.
            Rep = rep;
        }
    }
}
