/*
 * Holds a context point's saved design properties with site, type and audit fields, and the
 * property value shapes used by asset properties. ContextPointPropertyValue extends the lite value
 * with property, value, sub-unit and symbol names. AtbAssetProperty keeps these values in a
 * dictionary keyed by string.
 */
namespace Bratero.CorePlatform.Library.Model.Graph.AssetProperties
{
    public class ContextPointProperties
    {
        public string Id { get; set; }
        public long SiteId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointTypeSubId { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long CreatedBy { get; set; }
        public List<SaveDesignProperty> DesignProperties { get; set; }
    }

    public class SaveDesignProperty
    {
        /// <summary>
        /// Key, value and selected unit of measure are all plain strings, so numeric values arrive
        /// as text.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
        public string SelectedUom { get; set; }
    }

    /// <summary>
    /// Carries only the value id, its number and unit.
    /// </summary>
    public class ContextPointPropertyValueLite
    {
        public int ValueId { get; set; }
        public double NumericValue { get; set; }
        public string ValueUnit { get; set; }
    }

    public class ContextPointPropertyValue : ContextPointPropertyValueLite
    {
        public string PropertyName { get; set; }
        public string ValueName { get; set; }
        public string ValueSubUnit { get; set; }
        public string ValueSymbol { get; set; }
    }
}
