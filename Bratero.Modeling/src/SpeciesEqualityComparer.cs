/*
 * Treats two species collections as equal when they have the same count, the same set of short
 * names, and mass fractions that differ by no more than a tolerance. The hash uses only the count
 * and the distinct names, so collections that compare equal within the tolerance still hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.Species
{

	public struct SpeciesEqualityComparer : IEqualityComparer<IEnumerable<ISpecies>>
	{

		double Tolerance { get; set; }

		public SpeciesEqualityComparer(int precision)
		{

			// A precision of 3 gives a tolerance of 10^-3, which is 0.001.
			Tolerance = Math.Pow(10, -1 * precision);

		}

		public bool Equals(IEnumerable<ISpecies> species1, IEnumerable<ISpecies> species2)
		{

			if (species1.Count() != species2.Count()) return false;

			if (species1.Select(s => s.ShortName).Except(species2.Select(s => s.ShortName)).Any()) return false;

			if (species2.Select(s => s.ShortName).Except(species1.Select(s => s.ShortName)).Any()) return false;

			foreach (var species in species1)
			{

				if (Math.Abs(species[SpeciesSubunit.MassFraction] - species2.First(s => s.ShortName == species.ShortName)[SpeciesSubunit.MassFraction]) > Tolerance) return false;

			}

			return true;

		}

		public int GetHashCode(IEnumerable<ISpecies> obj)
		{

			if (obj == null) return 0;

			return obj.Select(s => s.ShortName).Distinct().Aggregate(obj.Count(), (hash, name) => hash ^ (name == null ? 0 : name.GetHashCode()));

		}

	}

}
