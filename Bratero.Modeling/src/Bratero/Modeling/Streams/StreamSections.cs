/*
 * Names four stream sections, from conventional data to scaling indices.
 */
namespace Bratero.Modeling.Streams
{
    public enum StreamSections
    {
        Conventional,
        Nonconventional,
        Calculated,
        ScalingIndices
    }
}
