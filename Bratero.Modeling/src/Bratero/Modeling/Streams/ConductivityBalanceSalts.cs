/*
 * Lists four salt choices, two sodium and two potassium, by formula.
 */
namespace Bratero.Modeling.Streams
{
    public enum ConductivityBalanceSalts
    {
        NaCl,
        NaSO4,
        KCl,
        K2SO4,
    }
}
