/*
 * Holds one LIMS file row as plain strings, with property names in upper snake case. No value is
 * parsed here, so dates, temperatures, numbers and identifiers keep whatever text was supplied.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion.Lims
{
    public class LimsFileData
    {
        /// <summary>
        /// Renaming any of these properties changes public member names that other code depends on.
        /// </summary>
        public string X_SOLD_TO { get; set; }
        public string CUSTOMER { get; set; }
        public string X_REPORTED_ORIGIN { get; set; }
        public string FORMATTED_ENTRY { get; set; }
        public string UNITS { get; set; }
        public string X_CUSTOMER_NAME { get; set; }
        public string X_READYLABEL_NUM { get; set; }
        public string X_REPORT_FILE_NAME { get; set; }
        public string X_ALTERNATE_REPORT_FILE_NAME { get; set; }
        public string X_ALTERNATE_2_REPORT_FILE_NAME { get; set; }
        public string X_ALTERNATE_3_REPORT_FILE_NAME { get; set; }
        public string X_LANGUAGE { get; set; }
        public string NAME { get; set; }
        /// <summary>
        /// SAMPLED_DATE, RECD_DATE, DATE_REVIEW and CHANGED_ON are strings, so nothing here checks
        /// their format or time zone.
        /// </summary>
        public string SAMPLED_DATE { get; set; }
        public string RECD_DATE { get; set; }
        public string SAMPLE_NUMBER { get; set; }
        public string TEST_NUMBER { get; set; }
        public string TEXT_ID { get; set; }
        public string X_COST_CENTER { get; set; }
        public string X_OWNER_LAB { get; set; }
        public string ANALYSIS { get; set; }
        public string DATE_REVIEW { get; set; }
        public string REPORT_NUMBER { get; set; }
        public string X_ALTERNATE_REPORT_NUMBER { get; set; }
        public string X_ALTERNATE_2_REPORT_NUMBER { get; set; }
        public string X_ALTERNATE_3_REPORT_NUMBER { get; set; }
        public string TEST_LIST { get; set; }
        public string SUBMITTER_EIN { get; set; }
        public string SUBMITTER_NAME { get; set; }
        public string STREET_ADDRESS { get; set; }
        public string CITY { get; set; }
        public string STATE { get; set; }
        public string ZIP_CODE { get; set; }
        public string COMPANY_NAME { get; set; }
        public string CONDITION { get; set; }
        public string SAMPLED_TEMP { get; set; }
        public string SOURCE { get; set; }
        /// <summary>
        /// CONTEXT_POINT_ID is a string here, although context point identifiers are long in the
        /// graph models. Any conversion happens outside this type, and text that is not numeric is
        /// not caught here.
        /// </summary>
        public string CONTEXT_POINT_ID { get; set; }
        public string X_IS_FIXED_ASSET { get; set; }
        public string CHANGED_ON { get; set; }
        public string GROUP_NAME { get; set; }
        public string ENTRY_QUALIFIER { get; set; }
        /// <summary>
        /// NUMERIC_ENTRY is stored as text alongside FORMATTED_ENTRY and ENTRY_QUALIFIER, and none
        /// of the three is checked against the others.
        /// </summary>
        public string NUMERIC_ENTRY { get; set; }
    }
}
