/*
 * Implements IAssetTreeProperty with one context point's system properties: an id string, the
 * context point id and name, last-modified time and user, and a string-keyed dictionary of
 * property values. The full constructor keeps the given dictionary reference rather than a copy,
 * so later changes through that reference show up here. The parameterless constructor leaves the
 * dictionary null.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Graph.AssetProperties;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SystemPropertyCollection : IAssetTreeProperty
    {
        public string Id { get; set; }

        public long ContextPointId { get; set; }

        public string ContextPointName { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        public Dictionary<string,ContextPointPropertyValue> SystemPropertyValues { get; set; }

        public SystemPropertyCollection()
        {

        }

        public SystemPropertyCollection(string id, long contextPointId, string contextPointName
            , DateTime modifiedOn, long modifiedBy, Dictionary<string, ContextPointPropertyValue> systemPropertyValues)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            SystemPropertyValues = systemPropertyValues;
        }
    }
}
