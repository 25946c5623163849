/*
 * Links a controller id to a parent controller id and a tag; the constructor takes the tag between
 * the two ids.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class ControllerDeviceDetails
{
    public ControllerDeviceDetails(int parentControllerId, string tag, int controllerId)
    {
        ParentControllerId = parentControllerId;
        ControllerId = controllerId;
        Tag = tag;
    }

    public int ParentControllerId { get; set; }
    public string Tag { get; set; }
    public int ControllerId { get; set; }
}
