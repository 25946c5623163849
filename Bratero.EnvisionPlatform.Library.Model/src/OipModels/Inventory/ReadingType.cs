/*
 * Reading and delivery kinds, numbered 0 to 4 in declaration order.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    [Serializable]
    public enum ReadingType
    {
        ReadingHistory, CurrentReading, PreviousReading, Delivery, DeliveryHistory
    }
}
