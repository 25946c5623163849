/*
 * Re-expresses compound species amounts on another species' basis, either for one entry or across
 * a list. The list form converts only the entries whose short name matches `from` and passes the
 * others through `DeepClone`. The single-entry form mostly scales the mass fraction by the ratio
 * of equivalent weights, with special cases for CO3, OH and TOC targets.
 */
using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;

namespace Bratero.Modeling.Streams
{
	[CLSCompliant(false)]
	public static class CompoundSpeciesExt
	{


		/// <summary>
		/// Only these two short names get a TOC factor; any other source species converted to TOC
		/// falls back to the equivalent-weight ratio.
		/// </summary>
		static readonly Dictionary<string, MolarMass> SPECIES_TOC_FACTOR = new Dictionary<string, MolarMass>()
                {
                    {"Ac",new MolarMass( 24.02162737, MolarMass.Subunit.gram_per_mole )},
                    {"Citrate", new MolarMass( 23.64180415, MolarMass.Subunit.gram_per_mole)}
                };


        public static List<CompoundSpecies>Convert(List<CompoundSpecies> species, ISpecies from, ISpecies to)
        {
            var result = new List<CompoundSpecies>();
            foreach (var sp in species)
            {
                if (sp.Species.ShortName == from.ShortName)
                {
                    result.Add(sp.Convert(from, to));
                }
                else
                {
                    result.Add(sp.DeepClone());
                }
            }
            return result;
        }

        public static CompoundSpecies Convert( this CompoundSpecies species, ISpecies from, ISpecies to )
		{
			// Same short name returns the input instance itself, not a new entry.
			if ( object.Equals( from.ShortName, to.ShortName ) )
				return species;

			double conv;
			switch ( from.ShortName ) {
				case "CO3":
					// CO3 keeps its mass fraction unchanged, whatever `to` is.
					conv = species.MassFraction;
					break;

				case "OH":
					// The OH result is negated: 0.2 with weights 50 (to) and 25 (from) gives -0.4.
					conv = (-1) * species.MassFraction * to.EquivalentWeight / from.EquivalentWeight;
					break;

				default:
					if ( to.ShortName == "TOC" && SPECIES_TOC_FACTOR.ContainsKey( from.ShortName ) ) {
						conv = species.MassFraction * SPECIES_TOC_FACTOR[from.ShortName] / from.EquivalentWeight;
						}
					else
						conv = species.MassFraction * to.EquivalentWeight / from.EquivalentWeight;
					break;
				}

			// The new entry carries only the target's short name and name.
			return new CompoundSpecies() {
				MassFraction = conv,
				Species = new Bratero.Modeling.Data.Entity.Products.Species() {
					ShortName = to.ShortName,
					Name = to.Name
					}
				};
			}

		}
}
