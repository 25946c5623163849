/*
 * Groups DimensionalUsageKeys under one Id. The empty constructor leaves both properties null
 * until they are assigned, and the other constructor sets them directly.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.AssetTree
{
    public class DimensionalUsageKeysMap
    {
        public string Id { get; set; }
        public List<DimensionalUsageKeys> Configurations { get; set; }

        public DimensionalUsageKeysMap()
        {
        }

        public DimensionalUsageKeysMap(string id, List<DimensionalUsageKeys> configurations)
        {
            Id = id;
            Configurations = configurations;
        }
    }
}
