/*
 * Success is 0 and so the default outcome; 1 to 8 are contiguous codes whose names mark a step as
 * either failed or held.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    public enum InitialContextMessageStatus
    {
        Success = 0,
        FailedInInitialCreateGetContextPointCall = 1,
        FailedInInitialContextUpdateInstanceCall = 2,
        FailedInInitialContext3DTRASARCoolingWaterCall = 3,
        HoldTheEalryMessageAsContextPointNotCreated = 4,
        FailedInCheckForEarlyMessage = 5,
        HoldTheNgcMessageCorrosionStuiNotFound = 6,
        FailedInNgcMessageCorrosion = 7,
        FailedInCreatingPortMeasurementInstance = 8
    }
}
