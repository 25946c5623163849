namespace Bratero.CybeDor.Azure.Core.Library.Model.Contextualization
{
    using System.Collections.Generic;

    /// <summary>Defines the template used when importing contextualization data.</summary>
    public class ContextPointImportTemplate
    {
        /// <summary>Gets or sets the row Id.</summary>
        public int RowId { get; set; }

        /// <summary>Gets or sets the context point Id linked to the object.</summary>
        public long? GroupContextPointId { get; set; }

        /// <summary>Gets or sets the group name of the object.</summary>
        public string GroupName { get; set; }

        /// <summary>Gets or sets the context point Id linked to the object.</summary>
        public long? AssetContextPointId { get; set; }
        
        /// <summary>Gets or sets the asset (tank/piece of equipment) name for the object.</summary>
        public string AssetName { get; set; }

        /// <summary>Gets or sets the asset (tank/piece of equipment) type of the object.</summary>
        public string AssetType { get; set; }

        /// <summary>Gets or sets the context point Id linked to the object.</summary>
        public long? PortContextPointId { get; set; }

        /// <summary>Gets or sets the port type that is attached to the object.</summary>
        public string PortType { get; set; }

        /// <summary>Gets or sets the list of key/value tag pairs attached to the object.</summary>
        public List<string> TagNameValueList { get; set; }
    }
}
