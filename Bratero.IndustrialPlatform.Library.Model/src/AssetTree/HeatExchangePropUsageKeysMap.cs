/*
 * Groups a list of property usage entries under a string id.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.AssetTree;

public class HeatExchangePropUsageKeysMap
{
    public string Id { get; set; }
    public List<HeatExchangePropUsageKeys> Configurations { get; set; }
    
    /// <summary>
    /// Stores the given list reference itself, not a copy.
    /// </summary>
    public HeatExchangePropUsageKeysMap(string id, List<HeatExchangePropUsageKeys> configurations)
    {
        Id = id;
        Configurations = configurations;
    }
}
