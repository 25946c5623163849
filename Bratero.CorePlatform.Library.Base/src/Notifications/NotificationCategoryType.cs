/*
 * Notification categories, marked Flags and written to JSON as names by StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Bratero.CorePlatform.Library.Base.Notifications
{
    [Flags]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum NotificationCategoryType
    {
        Alarm = 1,
        LiteConfigRequest = 2,
        LiteConfigResponse = 3,
        ChatRequest = 4,
        Announcement = 5,
        ManualEquipmentNotification = 6,
        DuplicateUnmappedDatasources = 7,
        EDataReplication = 8,
        /// <summary>
        /// Combines to 8 | 7 = 15, binary 1000 | 0111; because the other members run 1 to 8 in
        /// sequence, 15 is a code of its own and serializes as this member's name.
        /// </summary>
        DuplicateUnmappedDatasources_EDataReplication = EDataReplication | DuplicateUnmappedDatasources
    }
}
