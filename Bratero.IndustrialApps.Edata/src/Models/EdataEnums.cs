namespace Bratero.IndustrialApps.Edata.Models
{
    /// <summary>
    /// Area of the app that a log event belongs to (EdataLogEventDBHelper's first argument).
    /// </summary>
    public enum ApplicationFunctionalAreaType
    {
        Sync
    }

    /// <summary>
    /// The actions of the offline sync queue (EdataSyncActionEntity.SyncAction holds the name).
    /// </summary>
    public enum SyncActionType
    {
        SyncSite,
        SaveMeasurementReading,
        SaveGeneralAnnotation,
        SaveRBIImages
    }

    /// <summary>
    /// MessagingCenter message names.
    /// </summary>
    public enum MessageSubscribersType
    {
        SiteUpdated
    }
}

namespace Bratero.IndustrialApps.Edata.Models
{
    /// <summary>
    /// The kind of snack bar message (App.DisplaySnackBarAsync).
    /// </summary>
    public enum AlertIndicator
    {
        ConfirmationIndicator
    }
}
