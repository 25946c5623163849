/*
 * Exercises SimpleConflictResolver<T>.Resolve(original, modified), which copies edits from
 * modified into original and returns whether anything changed. A SimpleConflictValue counts as
 * edited only when its Value is set after construction. Amount builds an unedited value and
 * Changed builds an edited one. Plant mixes a nested object, an IList, a Dictionary, a List and a
 * SimpleConflictList, so the resolver must walk each kind and skip any side that is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Xunit;

namespace CybeDor.Tests
{
    public class Row
    {
        public SimpleConflictValue<double?> Amount { get; set; } = new SimpleConflictValue<double?>();
    }

    public class Sheet
    {
        public SimpleConflictValue<string> Name { get; set; } = new SimpleConflictValue<string>();
        public SimpleConflictList<Row> Rows { get; set; } = new SimpleConflictList<Row>();
    }

    /// <summary>
    /// Each member is a different container kind, so one model covers every path through the
    /// resolver.
    /// </summary>
    public class Plant
    {
        public Row Main { get; set; } = new Row();
        public IList<Row> Lines { get; set; } = new List<Row>();
        public Dictionary<string, Row> ByName { get; set; } = new Dictionary<string, Row>();
        public List<Row> Spares { get; set; } = new List<Row>();
        public SimpleConflictList<Row> Rows { get; set; } = new SimpleConflictList<Row>();
    }

    public class ConflictResolverTests
    {
        /// <summary>
        /// The value passed to the constructor is the baseline, so the resolver treats it as
        /// unchanged.
        /// </summary>
        private static Row Amount(double amount) => new Row { Amount = new SimpleConflictValue<double?>(amount) };

        /// <summary>
        /// Assigning Value after construction marks the row as edited, so Resolve copies 5 into the
        /// original.
        /// </summary>
        private static Row Changed(double amount)
        {
            var row = Amount(0);
            row.Amount.Value = amount;
            return row;
        }

        /// <summary>
        /// The ItemId lets list items be matched across the two sides. Conflict None marks an
        /// already stored item.
        /// </summary>
        private static SimpleConflictListItem<Row> Stored(Guid id, double amount) =>
            new SimpleConflictListItem<Row>(new Row { Amount = new SimpleConflictValue<double?>(amount) }) { ItemId = id, Conflict = ConflictType.None };

        [Fact]
        public void ModifiedValueIsCopiedAndUntouchedValueIsKept()
        {
            var original = new Sheet { Name = new SimpleConflictValue<string>("Boiler") };
            var unchanged = new Sheet { Name = new SimpleConflictValue<string>("Old copy") };
            var modified = new Sheet { Name = new SimpleConflictValue<string>("Boiler") };
            modified.Name.Value = "Cooling tower";

            // The unchanged copy holds a different name, but it was never assigned after
            // construction, so nothing is copied and Resolve returns false.
            Assert.False(new SimpleConflictResolver<Sheet>().Resolve(original, unchanged));
            Assert.Equal("Boiler", original.Name.Value);
            // Here the name was assigned after construction, so it is copied and Resolve reports a
            // change.
            Assert.True(new SimpleConflictResolver<Sheet>().Resolve(original, modified));
            Assert.Equal("Cooling tower", original.Name.Value);
            Assert.Equal(ConflictType.None, original.Name.Conflict);
        }

        [Fact]
        public void InsertAddsItemDeleteRemovesItAndNoneMergesItsValues()
        {
            Guid kept = Guid.NewGuid(), dropped = Guid.NewGuid();
            var original = new Sheet();
            original.Rows.Add(Stored(kept, 1));
            original.Rows.Add(Stored(dropped, 2));

            var modified = new Sheet();
            var keptCopy = Stored(kept, 1);
            // Editing the inner amount of the item with the kept id makes it merge into the
            // matching stored item.
            keptCopy.Value.Amount.Value = 5;
            modified.Rows.Add(keptCopy);
            // A Delete item needs only the id. Its row content is ignored and the stored item with
            // that id is removed.
            modified.Rows.Add(new SimpleConflictListItem<Row>(new Row()) { ItemId = dropped, Conflict = ConflictType.Delete });
            // Adding a bare Row creates a new list item, which is inserted after the existing
            // ones, giving the order 5 then 9.
            modified.Rows.Add(new Row { Amount = new SimpleConflictValue<double?>(9) });

            Assert.True(new SimpleConflictResolver<Sheet>().Resolve(original, modified));

            Assert.Equal(new double?[] { 5, 9 }, original.Rows.Select(r => r.Value.Amount.Value));
            Assert.DoesNotContain(original.Rows, r => r.ItemId == dropped);
            // After merging, no conflict markers are left on the stored items.
            Assert.All(original.Rows, r => Assert.Equal(ConflictType.None, r.Conflict));
        }

        [Fact]
        public void InsertWithAnIdAlreadyStoredThrows()
        {
            var id = Guid.NewGuid();
            var original = new Sheet();
            original.Rows.Add(Stored(id, 1));
            var modified = new Sheet();
            // The item keeps its default conflict and carries an id that is already stored, so the
            // insert is refused and the exception names that id.
            modified.Rows.Add(new SimpleConflictListItem<Row>(new Row()) { ItemId = id });

            var ex = Assert.Throws<InvalidOperationException>(() => new SimpleConflictResolver<Sheet>().Resolve(original, modified));
            Assert.Contains(id.ToString(), ex.Message);
        }

        [Fact]
        public void EditsInInterfaceListsAndDictionariesAreMerged()
        {
            // Lines are matched by position and ByName by key. Keys found only in modified, such
            // as fan, are not added.
            var original = new Plant { Lines = new List<Row> { Amount(1) }, ByName = { ["pump"] = Amount(1) } };
            var modified = new Plant { Lines = new List<Row> { Changed(5) }, ByName = { ["pump"] = Changed(7), ["fan"] = Changed(9) } };

            Assert.True(new SimpleConflictResolver<Plant>().Resolve(original, modified));

            Assert.Equal(5, original.Lines[0].Amount.Value);
            Assert.Equal(7, original.ByName["pump"].Amount.Value);
            Assert.False(original.ByName.ContainsKey("fan"));
        }

        [Fact]
        public void MissingObjectsListsAndDictionariesOnOneSideChangeNothing()
        {
            var original = new Plant { Main = Amount(1), Lines = null, Spares = null, ByName = null };
            original.Rows.Add(Stored(Guid.NewGuid(), 2));
            // Every member that holds data on one side is null on the other, so nothing is merged
            // and Resolve returns false.
            var modified = new Plant { Main = null, Lines = new List<Row> { Changed(4) }, Spares = new List<Row> { Changed(3) }, ByName = { ["pump"] = Changed(2) }, Rows = null };

            Assert.False(new SimpleConflictResolver<Plant>().Resolve(original, modified));

            Assert.Equal(1, original.Main.Amount.Value);
            Assert.Equal(2, original.Rows.Single().Value.Amount.Value);
        }
    }
}
