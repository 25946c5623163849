/*
 * Pairs a Stui id with its name; StuiName starts null.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

public class StuiInfo
{
    public long StuiId
    { get; set; }

    public string StuiName
    {
        get;
        set;
    }= null!;
}
