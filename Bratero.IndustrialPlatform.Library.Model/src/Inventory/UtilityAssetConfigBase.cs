/*
 * Abstract root for asset configurations. It holds identifiers, aliases, an optional effective
 * date, product, geometry, name and type. Being abstract, it is only created through subclasses,
 * which either pass these seven values up through the full constructor or call the empty one.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public abstract class UtilityAssetConfigBase
    {
        public IList<Identifier> Identifiers { get; set; }

        public IList<Identifier> Aliases { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public Product Product { get; set; }

        public Geometry Geometry { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public UtilityAssetConfigBase()
        {
        }

        /// <summary>
        /// Stores both lists by reference, so later changes to the caller's list instances show
        /// through here.
        /// </summary>
        public UtilityAssetConfigBase(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, string name, string type)
        {
            Identifiers = identifiers;
            Aliases = aliases;
            EffectiveDate = effectiveDate;
            Product = product;
            Geometry = geometry;
            Name = name;
            Type = type;
        }
    }
}
