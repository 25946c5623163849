/*
 * Reports for one context point whether it is deletable, the set of DeleteReasonType values behind
 * that, whether it has active or historical mappings, and a set of associated type ids.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines;

public class DeletedItem
{
    public ContextPointSupplement ContextPointLite { get; set; }
    public bool IsDeletable { get; set; }
    public HashSet<DeleteReasonType> DeleteReasonTypes { get; set; } = new HashSet<DeleteReasonType>();
    /// <summary>
    /// Rebuilt on every read from DeleteReasonTypes, pairing each reason's integer value with its
    /// enum name, so edits to the returned set never change DeleteReasonTypes.
    /// </summary>
    public HashSet<KeyValuePair<int, string>> DeleteReasonTypesKvp
    {
        get
        {
            HashSet<KeyValuePair<int, string>> keyValuePairs = new HashSet<KeyValuePair<int, string>>();
            foreach (var itemType in DeleteReasonTypes)
            {
                keyValuePairs.Add(new KeyValuePair<int, string>((int)itemType, itemType.ToString()));
            }
            return keyValuePairs;
        }
    }
    public bool HasActiveMappings { get; set; }
    public bool HasHistoricalMappings { get; set; }
    public HashSet<int> AssociatedTypeIds { get; set; } = new HashSet<int>();
}
