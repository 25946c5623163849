/*
 * Asset fields used by calculations, serialized under explicit camelCase JSON names, plus a
 * dictionary of property values. GetAssetClassificationId picks one classification id. For five
 * fixed sub-type ids it uses BoilerClassificationId. Otherwise it looks up the classification
 * property in AssetPropertyValues by key, ignoring case.
 */
using Bratero.CorePlatform.Library.Model.Graph.AssetProperties;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    /// <summary>Data type that holds asset data that is applicable for calculations</summary>
    public class CalcAssetTree
    {
        /// <summary>
        /// Matched against the AssetPropertyValues keys using OrdinalIgnoreCase, so a key that
        /// differs only in letter case still matches.
        /// </summary>
        public const string ASSET_CLASSIFICATION_KEY_NAME = "CPSubTypeProperties_PropertyName_AssetClassification";

        [JsonProperty(PropertyName = "contextPointSubTypeId")]
        public int ContextPointSubTypeId { get; set; }

        [JsonProperty(PropertyName = "phControlMethodId")]
        public int PhControlMethodId { get; set; }

        [JsonProperty(PropertyName = "phControlMethod")]
        public string PhControlMethod { get; set; }

        [JsonProperty(PropertyName = "biocideFeedMethodId")]
        public int BiocideFeedMethodId { get; set; }

        [JsonProperty(PropertyName = "biocideFeedMethod")]
        public string BiocideFeedMethod { get; set; }

        [JsonProperty(PropertyName = "boilerClassificationId")]
        public int? BoilerClassificationId { get; set; }

        [JsonProperty(PropertyName = "boilerClassificationName")]
        public string BoilerClassificationName { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft serializes it under its own property name.
        /// </summary>
        public Dictionary<string, ContextPointPropertyValue> AssetPropertyValues { get; set; }

        public int? GetAssetClassificationId()
        {
            int? assetClassificationValueId = null;
            // The boiler branch ignores AssetPropertyValues completely, even if the classification
            // key is present there.
            if (ContextPointSubTypeId == 98
                || ContextPointSubTypeId == 186
                || ContextPointSubTypeId == 227
                || ContextPointSubTypeId == 126
                || ContextPointSubTypeId == 35)
            {
                // boiler
                assetClassificationValueId = BoilerClassificationId;
            }
            else if (AssetPropertyValues
                    ?.FirstOrDefault(p => p.Key.Equals(ASSET_CLASSIFICATION_KEY_NAME, System.StringComparison.OrdinalIgnoreCase))
                        .Value is ContextPointPropertyValue assetClassificationProperty)
            {
                // A direct cast: it throws InvalidCastException if the stored value is a
                // ContextPointPropertyValue but not a ContextPointPropertyValueLite. If there is
                // no matching key, FirstOrDefault yields a pair with a null Value, the pattern
                // fails, and this line is skipped.
                assetClassificationValueId = ((ContextPointPropertyValueLite)assetClassificationProperty)?.ValueId;
            }

            // Keeps only positive ids. A value of 12 returns 12, while 0 or a negative returns
            // null. A null input also gives null, because null > 0 evaluates to false.
            return assetClassificationValueId > 0 ? assetClassificationValueId : null;
        }
    }
}
