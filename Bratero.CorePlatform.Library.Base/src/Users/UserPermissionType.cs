/*
 * Lists user permissions, each with an explicit integer value and a Description text that often
 * differs from the member name in spacing, hyphens or case. Because every value is written out,
 * reordering or inserting members changes no existing number. The numbering has gaps that hold no
 * member: 30–44, 48, 51, 56–57, 68–73, 93, 96–100, 112–113 and 117. Code that matches on
 * Description text has to match it exactly, including the unusual characters noted on the members
 * below.
 */
namespace Bratero.CorePlatform.Library.Base.Users;

using System.ComponentModel;

/// <summary>
/// The enum has no Flags attribute, so each value names a single permission rather than a
/// combination of bits.
/// </summary>
public enum UserPermissionType
{
    /// <summary>
    /// None is 0, which is also the value a field of this enum holds before anything is assigned to
    /// it.
    /// </summary>
    [Description("None")]
    None = 0,
    
    /// <summary>
    /// Envision4Web starts the numbered permissions at 1, and from here up to 29 the values run
    /// without gaps.
    /// </summary>
    [Description("Envision4Web")]
    Envision4Web = 1,

    /// <summary>
    /// Old - WSI-Dashboard
    /// </summary>
    [Description("WSI-Dashboard")]
    Wsi_Dashboard = 2,

    [Description("Water-AssetTree-Admin")]
    Water_AssetTree_Admin = 3,

    /// <summary>
    /// Old - WQ-Dashboard
    /// </summary>
    [Description("WQ-Dashboard")]
    Wq_Dashboard = 4,
    
    /// <summary>
    /// Old - OMNI-Dashboard
    /// </summary>
    [Description("OMNI-Dashboard")]
    Omni_Dashboard = 5,
    
    /// <summary>
    /// Old - UAA-Dashboard
    /// </summary>
    [Description("UAA-Dashboard")]
    Uaa_Dashboard = 6,

    /// <summary>
    /// Old - WFI-Dashboard
    /// </summary>
    [Description("WFI-Dashboard")]
    Wfi_Dashboard = 7,
    
    /// <summary>
    /// Financial Impact Dashboard.
    /// </summary>
    [Description("FI-Dashboard")]
    FI_Dashboard = 8,

    /// <summary>
    /// Vis Dashboard.
    /// </summary>
    [Description("VIS-Dashboard")]
    Vis_Dashboard = 9,

    /// <summary>
    /// Old - WSI-Admin
    /// </summary>
    [Description("WSI-Admin")]
    Wsi_Admin = 10,

    /// <summary>
    /// Old - WQ-Admin
    /// </summary>
    [Description("WQ-Admin")]
    Wq_Admin = 11,
    
    /// <summary>
    /// Old - OMNI-Admin
    /// </summary>
    [Description("OMNI-Admin")]
    Omni_Admin = 12,
    
    /// <summary>
    /// Old - UAA-Admin
    /// </summary>
    [Description("UAA-Admin")]
    Uaa_Admin = 13,

    /// <summary>
    /// Old - WFI-Admin
    /// </summary>
    [Description("WFI-Admin")]
    Wfi_Admin = 14,
    
    /// <summary>
    /// Financial Impact Admin.
    /// </summary>
    [Description("FI-Admin")]
    FI_Admin = 15,
    
    /// <summary>
    /// Vis Admin.
    /// </summary>
    [Description("VIS-Admin")]
    VIS_Admin = 16,

    [Description("Water-AssetTree-View")]
    Water_AssetTree_View = 17,

    [Description("Water-Service-Enablement")]
    Water_Service_Enablement = 18,

    /// <summary>
    /// The NotificationAdmin members here take 19 to 22, while NotificationAdmin_NotificationAdmin
    /// sits apart at 77.
    /// </summary>
    [Description("NotificationAdmin-Own")]
    NotificationAdmin_Own = 19,

    [Description("NotificationAdmin-Internal")]
    NotificationAdmin_Internal = 20,

    [Description("NotificationAdmin-Customer-Full")]
    NotificationAdmin_Customer_Full = 21,

    [Description("NotificationAdmin-Customer-Add")]
    NotificationAdmin_Customer_Add = 22,

    [Description("Impersonation")]
    Impersonation = 23,

    [Description("eCommerce-EMA-Internal")]
    eCommerce_EMA_Internal = 24,

    [Description("Water-Services-Data-Access-Impersonation")]
    Water_Services_Data_Access_Impersonation = 25,

    [Description("Water-Services-Full-Impersonation")]
    Water_Services_Full_Impersonation = 26,

    [Description("WFI-Write-Sensor-Mapping")]
    Wfi_Write_Sensor_Mapping = 27,

    [Description("Water-Harvester-Read")]
    Water_Harvester_Read = 28,

    [Description("Water-Harvester-Write")]
    Water_Harvester_Write = 29,

    /// <summary>
    /// After 29 the next value is 45, so 30 to 44 name no permission in this enum.
    /// </summary>
    [Description("CIP-Dashboard")]
    CIP_Dashboard = 45,

    [Description("SSD-Write")]
    SSD_Write = 46,

    [Description("SSD-Read")]
    SSD_Read = 47,

    /// <summary>
    /// Visio_Read and Visio_Write use an underscore in their Description where most neighbours use
    /// a hyphen, so a lookup by Description text must use the underscore form.
    /// </summary>
    [Description("Visio_Read")]
    Visio_Read = 49,

    [Description("Visio_Write")]
    Visio_Write = 50,

    /// <summary>
    /// From WBI_Read on, several Descriptions use spaces instead of hyphens, as in "WBI Read"
    /// against "SSD-Read".
    /// </summary>
    [Description("WBI Read")]
    WBI_Read = 52,    

    [Description("SGI Admin")]
    SGI_Admin = 53,

    [Description("SGI Read")]
    SGI_Read = 54,

    [Description("System Assurance Admin")]
    System_Assurance_Admin = 55,

    [Description("Harvester Admin")]
    Harvester_Admin = 58,

    [Description("RO Optimizer Write")]
    RO_Optimizer_Write = 59,

    [Description("Water-Harvester-Calculations")]
    Water_Harvester_Calculations = 60,

    [Description("Asset-Harvester-Decommission")]
    Asset_Harvester_Decommission = 61,

    [Description("Envision Light")]
    Envision_Light = 62,

    [Description("Water Process Intel")]
    Water_Process_Intel = 63,

    [Description("Controller Admin")]
    Controller_Admin = 64,

    /// <summary>
    /// The Descriptions "enVision - Sales" here and "enVision Sales" at 67 differ only by " - ", so
    /// text matching must be exact to tell them apart.
    /// </summary>
    [Description("enVision - Sales")]
    enVision_Sales_B2C = 65,

    [Description("Water-Harvester-Write-B2C")]
    Water_Harvester_Write_B2C = 66,

    [Description("enVision Sales")]
    enVision_Sales = 67,

    /*Eminence Reverse Osmosis Admin*/
    [Description("AH RO Admin")]
    AH_RO_Admin = 74,

    [Description("Recycle Intelligence")]
    Recycle_Intelligence = 75,
    
    [Description("Recycle Intelligence Admin")]
    Recycle_Intelligence_Admin = 76,
    
    [Description("NotificationAdmin-NotificationAdmin")]
    NotificationAdmin_NotificationAdmin = 77,
    
    /// <summary>
    /// Climate Intelligence
    /// </summary>
    [Description("Climate Intelligence")]
    Climate_Intelligence = 78,

    [Description("Platform Notifications Admin")]
    Platform_Notifications_Admin = 79,

    /// <summary>
    /// The Water Tank Admin
    /// </summary>
    /// <remarks>
    /// This permission is assigned to system accounts only and not a part of any Ad-Group.
    /// </remarks>
    [Description("Tank Admin")]
    Tank_Admin = 80,

    /// <summary>
    /// Application Harvester Web Manual Equipment Requestor.
    /// </summary>
    [Description("Harvester-Manual-Equipment-Requestor")]
    Harvester_Manual_Equipment_Requestor = 81,

    /// <summary>
    /// Application Harvester Web Manual Equipment Approver.
    /// </summary>
    [Description("Harvester-Manual-Equipment-Approver")]
    Harvester_Manual_Equipment_Approver = 82,

    /// <summary>
    /// From CREDMGMT on, several members use short code names such as CREDMGMT, IOTCWP, INVNTYVIEW
    /// and EGICCHAT, and only their Description gives a spelled-out label.
    /// </summary>
    [Description("Credential Management")]
    CREDMGMT = 83,

    [Description("Climate Intelligence Admin")]
    Climate_Intelligence_Admin = 84,

    /// <summary>
    /// This Description contains an en dash, not a hyphen, so text compared against it must use the
    /// same character.
    /// </summary>
    [Description("CrudeFlex – View")]
    CrudeFlex_View = 85,

    [Description("FSQS-SanitationService-Dashboard")]
    FSQS_SanitationService_Dashboard = 86,

    [Description("Procedure-Write")]
    Procedure_Write = 87,
    
    [Description("AH-Location-Read")]
    AH_Location_Read = 88,
    
    [Description("AH-Location-Write")]
    AH_Location_Write = 89,

    [Description("Procedure-Log-Read")]
    Procedure_Log_Read = 90,

    [Description("Procedure-Log-Write")]
    Procedure_Log_Write = 91,

    [Description("Procedure-Read")]
    Procedure_Read = 92,

    [Description("IoT Connectivity")]
    IOTCWP = 94,

    [Description("Connectivity Web Page - Admin")]
    IOTCWPADMN = 95,

    [Description("Inventory - View")]
    INVNTYVIEW = 101,

    [Description("Total Booth Management")]
    TTLBTHMGMT = 102,

    [Description("AH-FLEX-MeasurementPoint-Mapping")]
    AHFLXMPMAP = 103,

    [Description("Service-Plan-Read")]
    Service_Plan_Read = 104,

    [Description("Service-Plan-Write")]
    Service_Plan_Write = 105,

    [Description("Service-Plan-Log-Read")]
    Service_Plan_Log_Read = 106,

    [Description("Service-Plan-Log-Write")]
    Service_Plan_Log_Write = 107,

    [Description("FSQS-PTService-Dashboard")]
    FSQS_PTService_Dashboard = 108,

    [Description("FSQS-EMPService-Dashboard")]
    FSQS_EMPService_Dashboard = 109,

    [Description("EGIC Chat")]
    EGICCHAT = 110,

    [Description("Lite Configurator")]
    LITECONFIG = 111,

    /// <summary>
    /// ServiceRequest_Write keeps the underscore in its Description, unlike the hyphenated
    /// Service-Plan entries above it.
    /// </summary>
    [Description("ServiceRequest_Write")]
    ServiceRequest_Write = 114,

    [Description("FeedFlex RSA Calculation")]
    FFRSACALC = 115,

    /// <summary>
    /// This Description, and those of FFRSACALC and PPREMSERVS, repeat Description texts of
    /// ServiceType members, so the shared text alone does not tell the two enums apart.
    /// </summary>
    [Description("EWC-Dashboard")]
    EWC_Dashboard = 116,

    /// <summary>
    /// PPREMSERVS, at 118, is the highest value, and a new member needs a number not already used
    /// above.
    /// </summary>
    [Description("Paper Premium Services in E3D")]
    PPREMSERVS = 118
}
