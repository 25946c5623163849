/*
 * Holds one row of unparsed text: a date, a name, a value and a status.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class NextGenDataTableType
{
    public string ParameterDate { get; set; }
    public string XMLName { get; set; }
    public string ParameterValue { get; set; }
    public string Status { get; set; }
}
