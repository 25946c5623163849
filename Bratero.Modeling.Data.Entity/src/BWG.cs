/*
 * Thirteen named sizes with implicit values counting from 0, so Eight is 0, Twenty is 11 and
 * TwentyTwo is 12.
 */
namespace Bratero.Modeling.Data.Entity
{
    public enum BWG
    {
        Eight,
        Nine,
        Ten,
        Eleven,
        Twelve,
        Thirteen,
        Fourteen,
        Fifteen,
        Sixteen,
        Seventeen,
        Eighteen,
        Twenty,
        TwentyTwo
    }
}
