/*
 * Two model classes that add no members of their own. Each full constructor passes every argument,
 * in the same order, to its entity base. The empty constructors leave all base state at defaults,
 * to be set after construction.
 */
using Bratero.EnvisionPlatform.Library.Entity.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    public class AlarmManagerRequest : AlarmManagerRequestEntity
    {
        public AlarmManagerRequest() { }

        /// <summary>
        /// completedOn and responseType may be null; the base receives them unchanged.
        /// </summary>
        public AlarmManagerRequest(Guid requestGUID, int requestedBy, int controllerId, DateTime requestedOn, DateTime? completedOn, int requestType, int requestStatusType, int? responseType) : base(requestGUID, requestedBy, controllerId, requestedOn, completedOn, requestType, requestStatusType, responseType)
        {
        }
    }

    public class AlarmManagerRequestReport : AlarmManagerRequestReportEntity
    {
        public AlarmManagerRequestReport() { }

        /// <summary>
        /// The argument order must match the base constructor exactly: several neighbouring
        /// parameters share a type, so a swap would still compile but store values in the wrong
        /// fields.
        /// </summary>
        public AlarmManagerRequestReport(string emailAddress, string serialNo, Guid requestGUID, int requestedBy, int controllerId, DateTime requestedOn, DateTime? completedOn, int requestType, int requestStatusType, int? responseType, ControllerTechnologyType controllerTechnologyId, string controllerTechDescription, string salesDistrict, bool isNextGenController, string controllerType) : base(emailAddress, serialNo, requestGUID, requestedBy, controllerId, requestedOn, completedOn, requestType, requestStatusType, responseType, controllerTechnologyId, controllerTechDescription, salesDistrict, isNextGenController, controllerType)
        {
        }
    }
}
