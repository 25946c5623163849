/*
 * Deserializes one flat OData sub-task row that combines parent service task, work order, customer
 * asset and per-language name columns. Each language has a set-only property pair feeding two
 * shared public fields. After deserialization, mTranslatedSubTaskName and
 * mTranslatedParentActivityName hold whichever non-null name key was read last. Callers read those
 * fields, because the set-only properties have no getters.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class RootOdataSubTask
    {
        /// <summary>
        /// Written only through the set-only translation properties below. As public fields,
        /// Json.NET also emits them under these names when the object is serialized, while the
        /// set-only properties are never emitted.
        /// </summary>
        public string mTranslatedParentActivityName;
        public string mTranslatedSubTaskName;

        [JsonProperty("@odata.etag")]
        public string ODataETag{ get; set; }
        
        [JsonProperty("ecl_name")]
        public string SubTaskName { get; set; }
        
        [JsonProperty("ecl_actiontype@OData.Community.Display.V1.FormattedValue")]
        public string ActionType { get; set; }
        
        [JsonProperty("_ecl_parentworkorderservicetaskid_value@OData.Community.Display.V1.FormattedValue")]
        public string ParentActivityName { get; set; }
        
        /// <summary>
        /// Holds the raw value of the parent service task lookup, while ParentActivityName above
        /// reads the formatted display value of the same lookup.
        /// </summary>
        [JsonProperty("_ecl_parentworkorderservicetaskid_value")]
        public string SubTaskId { get; set; }
    
        /// <summary>
        /// The dotted key is one literal property name, not a nested path; Json.NET matches it as a
        /// flat key in the row object.
        /// </summary>
        [JsonProperty("msdyn_workorderservicetask1.msdyn_workorder")]
        public string ServiceVisitId { get; set; }
        
        /// <summary>
        /// NullValueHandling.Ignore skips the setter when this key is JSON null, so a null column
        /// for one language does not erase a name already stored from another key. The same holds
        /// for every translation pair below.
        /// </summary>
        [JsonProperty("stt.ecl_name_1042", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Korean { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1042", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Korean { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_1031", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_German { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1031", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_German { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_3082", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Spanish { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_3082", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Spanish { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_1040", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Italian { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1040", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Italian { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_1036", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_French { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1036", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_French { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_1046", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Portugese { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1046", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Portugese { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_2052", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Chinese { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_2052", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Chinese { set { mTranslatedParentActivityName = value; } }
        
        [JsonProperty("stt.ecl_name_1041", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_Japanese { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.ecl_name_1041", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_Japanese { set { mTranslatedParentActivityName = value; } }
        
        /// <summary>
        /// English keys feed the same two fields as the localized ones. If a payload carries both a
        /// non-null English name and a non-null localized name, whichever key comes later in the
        /// JSON is kept.
        /// </summary>
        [JsonProperty("stt.ecl_name", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedSubTaskName_English { set { mTranslatedSubTaskName = value; } }
        
        [JsonProperty("sat.msdyn_name", NullValueHandling = NullValueHandling.Ignore)]
        public string TranslatedParentActivityName_English { set { mTranslatedParentActivityName = value; } }

        /// <summary>
        /// These asset and visit members come from prefixed keys, so they fill only when the
        /// payload includes the matching columns; otherwise they stay null.
        /// </summary>
        [JsonProperty("msdyn_workorderservicetask1.msdyn_customerasset@OData.Community.Display.V1.FormattedValue")]
        public string CustomerAssetName { get; set; }

        [JsonProperty("msdyn_workorderservicetask1.msdyn_workorder@OData.Community.Display.V1.FormattedValue")]
        public string ServiceVisitNumber { get; set; }

        [JsonProperty("msdyn_customerasset2.ecl_assettypeid@OData.Community.Display.V1.FormattedValue")]
        public string AssetType { get; set; }

        [JsonProperty("msdyn_workorderservicetask1.msdyn_customerasset")]
        public string AssetId { get; set; }

        [JsonProperty("msdyn_customerasset2.ecl_contextpointid")]
        public string ContextPointId { get; set; }
    }
}
