/*
 * Reflects over the assembly that declares ISpecies to find each species struct, then checks, one
 * test case per type name, that it can be built and read back in every subunit. The first test
 * takes its subunits from the type's nested Subunit enum, mapped by name onto SpeciesSubunit. The
 * second takes them from the AvailableSubunits flags. Both tests resolve the type from its name
 * and call its (double, SpeciesSubunit) constructor by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bratero.Modeling.Species;
using Xunit;

namespace Species.Tests
{
    public class SpeciesCatalogTests
    {
        /// <summary>
        /// Only value types in exactly this namespace count, so an ISpecies class, or a struct
        /// elsewhere, gets no case. Sorting by name keeps the case list in a fixed order, and each
        /// case carries just the name string.
        /// </summary>
        public static IEnumerable<object[]> AllSpecies() =>
            typeof(ISpecies).Assembly.GetTypes()
                .Where(t => t.IsValueType && typeof(ISpecies).IsAssignableFrom(t) && t.Namespace == "Bratero.Modeling.Species")
                .OrderBy(t => t.Name)
                .Select(t => new object[] { t.Name });

        // Builds each species at 1.25 in every subunit its Subunit table holds, reads it back in
        // that subunit, and reads its name and each abbreviation (factor-count and resource
        // faults throw here).
        [Theory]
        [MemberData(nameof(AllSpecies))]
        public void EverySubunitRoundTrips(string name)
        {
            var type = typeof(ISpecies).Assembly.GetType("Bratero.Modeling.Species." + name);
            var ctor = type.GetConstructor(new[] { typeof(double), typeof(SpeciesSubunit) });
            Assert.NotNull(ctor);
            // A struct always has a default instance, so this works even without a parameterless
            // constructor, and Name must be non-empty even at that default value.
            var probe = (ISpecies)Activator.CreateInstance(type);
            Assert.False(string.IsNullOrEmpty(probe.Name), name + ": Name");
            var table = type.GetNestedType("Subunit");
            Assert.NotNull(table);
            // Names in the nested enum that have no SpeciesSubunit of the same name are dropped,
            // so only shared names are exercised.
            var subunits = Enum.GetNames(table).Select(n => Enum.TryParse<SpeciesSubunit>(n, out var u) ? u : (SpeciesSubunit?)null)
                .Where(u => u.HasValue).Select(u => u.Value).ToList();
            // MassFraction must be present because every pass of the loop below reads the value in
            // it.
            Assert.Contains(SpeciesSubunit.MassFraction, subunits);
            foreach (var u in subunits)
            {
                var s = (ISpecies)ctor.Invoke(new object[] { 1.25, u });
                Assert.True(Math.Abs(s[u] - 1.25) < 1e-9, $"{name} {u}: {s[u]}");
                Assert.False(string.IsNullOrEmpty(s.Abbreviation(u)), $"{name} {u}: abbreviation");
                Assert.False(double.IsNaN(s[SpeciesSubunit.MassFraction]), $"{name} {u}: mass fraction");
            }
        }

        // Builds each species at 1.25 in every subunit its AvailableSubunits lists and reads it
        // back in that subunit and its abbreviation (an advertised subunit missing from the
        // species' own Subunit table throws ArgumentException).
        [Theory]
        [MemberData(nameof(AllSpecies))]
        public void EveryAvailableSubunitConverts(string name)
        {
            var type = typeof(ISpecies).Assembly.GetType("Bratero.Modeling.Species." + name);
            var ctor = type.GetConstructor(new[] { typeof(double), typeof(SpeciesSubunit) });
            var available = ((ISpecies)Activator.CreateInstance(type)).AvailableSubunits;
            var failed = new List<string>();
            foreach (SpeciesSubunit u in Enum.GetValues(typeof(SpeciesSubunit)))
            {
                // All is skipped, and every other flag not set in AvailableSubunits is passed
                // over.
                if (u == SpeciesSubunit.All || !available.HasFlag(u))
                    continue;
                // Failures are collected rather than asserted one by one, so one run names every
                // broken subunit of the species. Exceptions from the constructor arrive wrapped in
                // TargetInvocationException; ones from the indexer or Abbreviation arrive as
                // ArgumentException.
                try
                {
                    var s = (ISpecies)ctor.Invoke(new object[] { 1.25, u });
                    if (Math.Abs(s[u] - 1.25) > 1e-9 || string.IsNullOrEmpty(s.Abbreviation(u)))
                        failed.Add(u.ToString());
                }
                catch (TargetInvocationException) { failed.Add(u.ToString()); }
                catch (ArgumentException) { failed.Add(u.ToString()); }
            }
            Assert.True(failed.Count == 0, name + ": " + string.Join(", ", failed));
        }
    }
}
