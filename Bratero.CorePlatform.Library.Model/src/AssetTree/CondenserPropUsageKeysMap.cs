/*
 * Groups a list of CondenserPropUsageKeys under one Id. The only constructor takes both and stores
 * them as given, null included.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.AssetTree
{
    public class CondenserPropUsageKeysMap
    {
        public string Id { get; set; }
        public List<CondenserPropUsageKeys> Configurations { get; set; }

        public CondenserPropUsageKeysMap(string id, List<CondenserPropUsageKeys> configurations)
        {
            Id = id;
            Configurations = configurations;
        }
    }
}
