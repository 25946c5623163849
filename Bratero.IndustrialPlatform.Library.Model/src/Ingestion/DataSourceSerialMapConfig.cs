/*
 * Holds a string id plus a dictionary in which each string key maps to a list of strings.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class DataSourceSerialMapConfig
    {
        public string id { get; set; }

        public Dictionary<string, List<string>> Configurations { get; set; }
    }
}
