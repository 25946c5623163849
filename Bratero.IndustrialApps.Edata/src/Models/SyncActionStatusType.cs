/*
 * Sync action states with explicit values from 1 (Pending) to 5 (Failed).
 */
namespace Bratero.IndustrialApps.Edata.Models
{
    public enum SyncActionStatusType
    {
        Pending = 1,
        InProgress = 2,
        Completed = 3,
        Cancelled = 4,
        Failed = 5,
    }
}
