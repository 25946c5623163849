/*
 * Describes a data source by a type string and a list of Identifier entries.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class DataSource
    {
        public IList<Identifier> Identifiers { get; set; }
        public string Type { get; set; }
    }
}
