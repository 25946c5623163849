/*
 * Converts a milliamp probe reading into the volume of a horizontal cylindrical tank and shows it
 * in gallons and litres. It then builds a stored tank log and an edited offline copy. It merges
 * the copy into the stored log with SimpleConflictResolver and prints the stored log afterwards.
 */
using System;
using System.Globalization;
using Bratero.CybeDor.Azure.Core.Library.Base.Inventory;
using Bratero.CybeDor.Azure.Core.Library.Model.Inventory;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Base.Mde;

namespace TankVolume
{
    /// <summary>A tank reading as a site user keeps it offline.</summary>
    public class TankLog
    {
        /// <summary>
        /// Fields are wrapped in SimpleConflictValue and SimpleConflictList, the types the resolver
        /// works with.
        /// </summary>
        public SimpleConflictValue<string> Product { get; set; } = new SimpleConflictValue<string>();
        public SimpleConflictList<TankEntry> Entries { get; set; } = new SimpleConflictList<TankEntry>();
    }

    public class TankEntry
    {
        public SimpleConflictValue<double?> Gallons { get; set; } = new SimpleConflictValue<double?>();
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var culture = CultureInfo.InvariantCulture;
            // With the default of 14 mA, the reading is 10 mA into the 16 mA span between 4 and
            // 20, which is 0.625 of it.
            double milliamps = args.Length > 0 ? double.Parse(args[0], culture) : 14.0;

            // A 48 in x 120 in laying cylinder with a 4-20 mA ultrasonic probe spanning 0..48 in.
            var tank = new TankVolumeInfo
            {
                TankId = 1, Geometry = TankGeometry.LayingCylinder, ProbeType = ProbeType.Ultrasonic,
                InputName = "Input 1", Depth = 48, Height = 120, TankMeasureZero = 0,
                ProbeMeasureMin = 4, ProbeMeasureMax = 20, DistanceMin = 0, DistanceMax = 48, ProductName = "Inhibitor"
            };
            // CalculateVolume can return null. Null becomes NaN, passes through the litre
            // conversion and prints as NaN.
            double gallons = tank.CalculateVolume(milliamps) ?? double.NaN;
            double liters = ConvertorUtility.ConvertUsingSubunit("Volume", "gallon", "liter", gallons);
            Console.WriteLine(string.Format(culture, "Probe reading {0} mA -> {1:F1} gal ({2:F1} L) of {3}",
                milliamps, gallons, liters, tank.ProductName));

            // The stored log holds one earlier entry; the offline copy renames the product,
            // corrects that entry and adds today's reading.
            var stored = new TankLog { Product = new SimpleConflictValue<string>("Inhibitor") };
            // The earlier entry starts with no conflict.
            var earlier = new SimpleConflictListItem<TankEntry>(new TankEntry { Gallons = new SimpleConflictValue<double?>(300) }) { Conflict = ConflictType.None };
            stored.Entries.Add(earlier);

            var offline = new TankLog { Product = new SimpleConflictValue<string>("Inhibitor") };
            // The copy takes the stored entry's ItemId, so both lists hold an item with the same
            // id. The entry added below is given no id here.
            var earlierCopy = new SimpleConflictListItem<TankEntry>(new TankEntry { Gallons = new SimpleConflictValue<double?>(300) }) { ItemId = earlier.ItemId, Conflict = ConflictType.None };
            earlierCopy.Value.Gallons.Value = 310;
            offline.Entries.Add(earlierCopy);
            offline.Entries.Add(new TankEntry { Gallons = new SimpleConflictValue<double?>(Math.Round(gallons, 1)) });
            offline.Product.Value = "Inhibitor 3DT";

            // The result lines below are read from stored, the first argument, and not from
            // offline.
            bool changed = new SimpleConflictResolver<TankLog>().Resolve(stored, offline);
            Console.WriteLine("Offline edits merged: " + changed);
            Console.WriteLine("  product: " + stored.Product.Value);
            foreach (var entry in stored.Entries)
            {
                // Only the first 8 characters of each item id are printed.
                Console.WriteLine(string.Format(culture, "  entry {0}: {1} gal", entry.ItemId.ToString().Substring(0, 8), entry.Value.Gallons.Value));
            }
        }
    }
}
