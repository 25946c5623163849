/*
 * Bundles a controller's identifiers, flags and original file name with its rows of string data as
 * one input object.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class NgcParserInput
{
    public string ControllerGuid { get; set; }
    public string IsWfa { get; set; }
    public string DataType { get; set; }
    public string? OrgFileName { get; set; }
    /// <summary>
    /// Not initialized, so it is null until assigned.
    /// </summary>
    public List<NextGenDataTableType> DataTable { get; set; }
    public int ControllerId { get; set; }
    public int ExecuteState { get; set; }
}
