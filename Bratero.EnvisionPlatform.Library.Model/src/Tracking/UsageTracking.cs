/*
 * Model type over UsageTrackingEntity that adds no members of its own. One constructor takes no
 * arguments; the other passes all thirteen event, app, device, user and network values to the base
 * unchanged.
 */
using Bratero.EnvisionPlatform.Library.Entity.Tracking;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Tracking
{
    public class UsageTracking : UsageTrackingEntity
    {
        public UsageTracking()
        {
        }

        public UsageTracking( DateTime? eventDateTimeUTC, DateTime? localDeviceDateTime, short eventType, string appName, string appVersion, string device, string platform, string platformVersion, long userId, string userEmail, short networkStatus, short screenOrientation, string addionalData )
            : base( eventDateTimeUTC, localDeviceDateTime, eventType, appName, appVersion, device, platform, platformVersion, userId, userEmail, networkStatus, screenOrientation, addionalData )
        {
        }
    }
}
