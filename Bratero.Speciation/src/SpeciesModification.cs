/*
 * Holds a species ID, its class and two double values, gKt and dHt, as plain mutable fields.
 */
namespace Bratero.Speciation;

public struct SpeciesModification(Species speciesID, SpeciesClass speciesClass, double gkt, double dht)
{
    public Species SpeciesID = speciesID;
    public SpeciesClass Class = speciesClass;
    public double gKt = gkt;
    public double dHt = dht;
}
