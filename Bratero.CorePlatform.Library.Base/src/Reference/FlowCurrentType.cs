/*
 * CoCurrent is 0, so an unset flow arrangement reads as co-current.
 */
namespace Bratero.CorePlatform.Library.Base.Reference
{
    public enum FlowCurrentType
    {
        CoCurrent =0,
        CounterCurrent =1
    }
}
