/*
 * Carries one controller's identity, status and configuration flags as a mutable record. The
 * constructor takes all fourteen values by position and copies each into the matching property.
 * Many parameters share the int or bool type, so swapping two of them at a call site still
 * compiles; argument order must follow the declaration exactly.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class ControllerDetails
{
    public ControllerDetails(int controllerId, int facilityId, Int16 contechId, string serialNo, byte status, string macAddress, int ecpAppVersion, int currentSuLevel, bool isNextGenController, int parentControllerId, bool isEnviroxConfigured, bool isTunnelsConfigured, bool isMiningConfigured, bool isOmniConfigured)
    {
        ControllerId = controllerId;
        FacilityId = facilityId;
        ContechId = contechId;
        SerialNo = serialNo;
        Status = status;
        MacAddress = macAddress;
        EcpAppVersion = ecpAppVersion;
        CurrentSuLevel = currentSuLevel;
        IsNextGenController = isNextGenController;
        ParentControllerId = parentControllerId;
        IsEnviroxConfigured = isEnviroxConfigured;
        IsTunnelsConfigured = isTunnelsConfigured;
        IsMiningConfigured = isMiningConfigured;
        IsOmniConfigured = isOmniConfigured;
    }

    public int ControllerId { get; set; }
    public int FacilityId { get; set; }
    /// <summary>
    /// ContechId is Int16 and Status is a byte, so wider values must be narrowed by the caller
    /// before construction.
    /// </summary>
    public Int16 ContechId { get; set; }
    public string SerialNo { get; set; }
    public byte Status { get; set; }
    public string MacAddress { get; set; }
    public int EcpAppVersion { get; set; }
    public int CurrentSuLevel { get; set; }
    public bool IsNextGenController { get; set; }
    public int ParentControllerId { get; set; }
    public bool IsEnviroxConfigured { get; set; }
    public bool IsTunnelsConfigured { get; set; }
    public bool IsMiningConfigured { get; set; }
    public bool IsOmniConfigured { get; set; }
}
