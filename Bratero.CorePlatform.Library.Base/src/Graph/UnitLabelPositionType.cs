/*
 * Where a unit label applies: None at 0, then Complete, Numerator and Denominator as 1 to 3.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum UnitLabelPositionType
    {
        None = 0,
        Complete,
        Numerator,
        Denominator
    }
}
