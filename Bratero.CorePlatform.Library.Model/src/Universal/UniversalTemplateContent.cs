/*
 * Generic envelope carrying a payload of type T alongside identifying and source metadata, such as
 * id, sequence, context identifier, serial number and modification time.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class UniversalTemplateContent<T>
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Seq { get; set; }
        public Identifier ContextIdentifier { get; set; }
        public string SerialNumber { get; set; }
        public T Content { get; set; }
        public LegacyId LegacyId { get; set; }
        public DataSourceProperty DataSourceProperties { get; set; }
        /// <summary>
        /// Children of the same payload type, forming a tree; not initialized, so null until
        /// assigned.
        /// </summary>
        public List<UniversalTemplateContent<T>> Nested { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModelNumber { get; set; }
    }
}
