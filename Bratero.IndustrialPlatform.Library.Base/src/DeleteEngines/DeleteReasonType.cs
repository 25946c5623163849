using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.DeleteEngines
{
    /// <summary>
    /// Enumerator which holds the Delete Reason Type values.
    /// </summary>
    public enum DeleteReasonType
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// Invalid item
        /// </summary>
        [Description("Invalid Item")]
        NotValid = 1,

        /// <summary>
        /// Item does not exist
        /// </summary>
        [Description("Does Not Exists")]
        DoesNotExists = 2,

        /// <summary>
        /// Inventory asset
        /// </summary>
        [Description("Inventory Asset")]
        InventoryAsset = 3,

        /// <summary>
        /// LIMS mapping asset
        /// </summary>
        [Description("LIMS Mapping Asset")]
        LimsMapping = 4,

        /// <summary>
        /// Mining asset
        /// </summary>
        [Description("Mining Asset")]
        MiningAsset = 5,

        /// <summary>
        /// OMNI asset
        /// </summary>
        [Description("OMNI Asset")]
        OmniAsset = 6,

        /// <summary>
        /// WFI service asset
        /// </summary>
        [Description("WFI Service Asset")]
        WFIService = 7,

        /// <summary>
        /// Water balance asset
        /// </summary>
        [Description("Water Balance Asset")]
        WaterBalance = 8,

        /// <summary>
        /// NGC inventory asset
        /// </summary>
        [Description("NGC Inventory Asset")]
        NgcInventoryAsset = 9,

        /// <summary>
        /// Push limits to controller request is in progress
        /// </summary>
        [Description("Push Limits To Controller Request is in Progress")]
        PushLimitsToControllerRequestInProgress = 10,

        /// <summary>
        /// Data present for Non-Reachback measurement
        /// </summary>
        [Description("Data present for non-reachback measurement")]
        EDataEntryAvailable = 11,

        /// <summary>
        /// Non-Reachback measurement used in calculation
        /// </summary>
        [Description("Non-reachback measurement is used in calculation")]
        AvailableInCalculation = 12,

        /// <summary>
        /// Procedure is associated with the Physical Area
        /// </summary>
        [Description("Procedure is associated with the physical area")]
        ProcedureAssociated = 13,

        /// <summary>
        /// Procedure Service Unavailable.
        /// </summary>
        [Description("Procedure Service Unavailable")]
        ProcedureServiceUnavailable = 14,
    }
}
