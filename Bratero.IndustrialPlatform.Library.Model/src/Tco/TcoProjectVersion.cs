using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Crm;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <inheritdoc cref="TcoProjectVersionEntity" />
    public class TcoProjectVersion : TcoProjectVersionEntity, INotifyPropertyChanged
    {
        /// <summary>
        /// Kept on this class, not the base entity. Among the constructors, only those taking
        /// accountName set it; the others leave it null.
        /// </summary>
        private string mAccountName = null;
        public string AccountName
        {
            get { return mAccountName; }
            set
            {
                // Ordinal string comparison: a value differing only in case still counts as a
                // change and raises PropertyChanged, while assigning an equal string stays silent.
                if (mAccountName != value)
                {
                    mAccountName = value;
                    OnPropertyChanged(nameof(AccountName));
                }
            }
        }

        /// <summary>
        /// Same rule as AccountName: null unless assigned or passed to a constructor taking
        /// siteDisplayName.
        /// </summary>
        private string mSiteDisplayName = null;
        public string SiteDisplayName
        {
            get { return mSiteDisplayName; }
            set
            {
                if (mSiteDisplayName != value)
                {
                    mSiteDisplayName = value;
                    OnPropertyChanged(nameof(SiteDisplayName));
                }
            }
        }

        /// <summary>
        /// Deep copy by a JSON round trip. The result shares no lists with the source and starts
        /// with no PropertyChanged subscribers. Only members Newtonsoft serializes are carried
        /// over; anything it skips comes back at the value the parameterless constructor gives.
        /// </summary>
        public TcoProjectVersion Clone() => JsonConvert.DeserializeObject<TcoProjectVersion>(JsonConvert.SerializeObject(this));

        /// <summary>
        /// Equality by serialized content, not by reference. Member order and list order both
        /// count, so the same readings in another order compare unequal, and dates must match
        /// exactly. Members Newtonsoft skips play no part, and a null argument serializes to "null"
        /// and never matches.
        /// </summary>
        public bool IsEqualTo( TcoProjectVersion projectVersion )
        {
            // Both sides use the same formatting and default settings, so only content can make
            // the strings differ.
            string srcJson = JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings() { });
            string prjJson = JsonConvert.SerializeObject(projectVersion, Formatting.Indented, new JsonSerializerSettings() { });
            return srcJson.Equals(prjJson);
        }

        /// <summary>
        /// Clones, then gives the copy its own version id, project id and timestamps so it shares
        /// no identity with the source. Every other value, including account, partition, status and
        /// CRM publish time, is carried over unchanged.
        /// </summary>
        public TcoProjectVersion Copy()
        {
            var tcoProject = Clone();

            // Two separate UtcNow reads, so DateCreatedUtc and LastViewed may differ by a few
            // ticks.
            tcoProject.DateCreatedUtc = DateTime.UtcNow;
            tcoProject.LastViewed = DateTime.UtcNow;

            tcoProject.Id = Guid.NewGuid();
            // A new ProjectId detaches the copy from the source's project as well as from its
            // version.
            tcoProject.ProjectId = Guid.NewGuid();
            // E.g. "Boiler audit" becomes "Boiler audit_copy"; a null name gives "_copy".
            tcoProject.ProjectName = ProjectName + "_copy";

            return tcoProject;
        }

        /// <summary>
        /// Parameterless constructor, also the one Newtonsoft uses when deserializing in Clone,
        /// after which it adds the stored items into these same lists. Every reading list and
        /// UploadImages start empty rather than null, so callers can add to them without null
        /// checks.
        /// </summary>
        public TcoProjectVersion()
        {
            GenericReadings = new List<TcoParameterReading>();
            CurrentReadings = new List<TcoParameterReading>();
            ProposedReadings = new List<TcoParameterReading>();
            SavingsReadings = new List<TcoParameterReading>();
            EroiWaterReadings = new List<TcoParameterReading>();
            EroiWasteReadings = new List<TcoParameterReading>();
            EroiAssetReadings = new List<TcoParameterReading>();
            EroiEnergyReadings = new List<TcoParameterReading>();
            ValueSourceReadings = new List<TcoParameterReading>();
            EroiAirQualityReadings = new List<TcoParameterReading>();
            ExecutiveSummaryReadings = new List<TcoParameterReading>();
            OnTheFlyReadings = new List<TcoParameterReading>();
            UploadImages = new List<ImageDetails>();
            TableParameterReadings = new List<TcoParameterReading>();
            EroiReliabilityReadings = new List<TcoParameterReading>();
            EroiProductivityReadings = new List<TcoParameterReading>();
            EroiProfitabilityReadings = new List<TcoParameterReading>();
            EroiReducedCostReadings = new List<TcoParameterReading>();
            EroiProductivityChemistryReadings = new List<TcoParameterReading>();
            EroiElectricalEnergyReadings = new List<TcoParameterReading>();
            EroiComplianceReadings = new List<TcoParameterReading>();
            EroiQualityProductReadings = new List<TcoParameterReading>();
            EroiProductivityRawMaterialsReadings = new List<TcoParameterReading>();
        }

        /// <summary>
        /// Creates a new TcoProjectVersion
        /// </summary>
        /// <param name="id">Id of this TCO Project Version</param>
        /// <param name="projectId">Parent Project Id</param>
        /// <param name="calculatorType">TCO Project Calculator Type ENUM</param>
        /// <param name="currency">Currency Entity for this version</param>
        /// <param name="dateCreatedUtc">UTC DateTime this version was created</param>
        /// <param name="publishedToCrmUtc">UTC DateTime this version was sent to CRM</param>
        /// <param name="accountContextPointId">Context Point Account ID</param>
        /// <param name="accountGuid">CRM Account GUID</param>
        /// <param name="createdById">Identity User that created the version</param>
        /// <param name="state">State integer for future use</param>
        /// <param name="genericReadings">List of Generic Readings captured in UI</param>
        /// <param name="currentReadings">List of Current Readings captured in UI</param>
        /// <param name="proposedReadings">List of Proposed Readings captured in UI</param>
        /// <param name="savingsReadings">List of Savings Readings provided for Water Savings</param>
        /// <param name="eroiWaterReadings">List of Water EROI Readings captured in UI</param>
        /// <param name="eroiWasteReadings">List of Waste EROI Readings captured in UI</param>
        /// <param name="cmvProjectGuid">TCO CMV Project Id</param>
        /// <param name="cmvProjectFinancialsGuids">Collection of TCO CMV FinancialType Guids</param>
        /// <param name="projectName">String name of the project</param>
        /// <param name="partitionBy">String of the Account Context Point Id to partition this version by</param>
        /// <param name="lastViewed">DateTime that this version was last accessed locally</param>
        public TcoProjectVersion(Guid id, Guid projectId, TcoCalculatorType calculatorType, CurrencyEntity currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc, Int64 accountContextPointId, Guid accountGuid, Int64 createdById, int state,
            List<TcoParameterReading> genericReadings, List<TcoParameterReading> currentReadings, List<TcoParameterReading> proposedReadings, List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings,
            List<TcoParameterReading> eroiWasteReadings, List<Int64> contextPointIds, string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids,
            string projectName, string partitionBy, UserLight createdBy, DateTime lastViewed, List<ImageDetails> uploadImages,
             DateTime? projectDate, string reportNotes, List<TcoParameterReading> eroiAssetReadings,
             List<TcoParameterReading> eroiEnergyReadings, TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure, List<TcoParameterReading> tableParameterReadings,
             List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null,
             List<TcoParameterReading> eroiReliabilityReadings = null, List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null,
             List<TcoParameterReading> eroiReducedCostReadings = null, List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null, List<TcoParameterReading> eroiProductivityChemistryReadings = null,
             List<TcoParameterReading> eroiComplianceReadings = null, List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null) :
            base(id, projectId, calculatorType, currency, dateCreatedUtc, publishedToCrmUtc, accountContextPointId, accountGuid, createdById, state, genericReadings, currentReadings, proposedReadings, savingsReadings, 
                eroiWaterReadings, eroiWasteReadings, contextPointIds, calculatorTypeId, cmvProject, cmvProjectGuid, cmvProjectFinancialsGuids, projectName, partitionBy, createdBy, lastViewed, uploadImages, projectDate, reportNotes,
                eroiAssetReadings, eroiEnergyReadings, statusType, unitOfMeasure, tableParameterReadings, valueSourceReadings, summaryReadings, eroiReliabilityReadings, eroiProductivityReadings, eroiProfitabilityReadings, eroiReducedCostReadings,
                eroiAirQualityReadings, eroiElectricalEnergyReadings, eroiProductivityChemistryReadings, eroiComplianceReadings, eroiQualityProductReadings, eroiProductivityRawMaterialsReadings)
        { }


        /// <summary>
        /// Creates a new TcoProjectVersion
        /// </summary>
        /// <param name="id">Id of this TCO Project Version</param>
        /// <param name="projectId">Parent Project Id</param>
        /// <param name="calculatorType">TCO Project Calculator Type ENUM</param>
        /// <param name="currency">Currency Entity for this version</param>
        /// <param name="dateCreatedUtc">UTC DateTime this version was created</param>
        /// <param name="publishedToCrmUtc">UTC DateTime this version was sent to CRM</param>
        /// <param name="accountContextPointId">Context Point Account ID</param>
        /// <param name="accountName">Account Name from this versions account context point</param>
        /// <param name="siteContextPointId">Context Point Site ID that this version was created for</param>
        /// <param name="siteDisplayName">Site Name from this versions site context point</param>
        /// <param name="accountGuid">CRM Account GUID</param>
        /// <param name="createdById">Identity User that created the version</param>
        /// <param name="state">State integer for future use</param>
        /// <param name="genericReadings">List of Generic Readings captured in UI</param>
        /// <param name="currentReadings">List of Current Readings captured in UI</param>
        /// <param name="proposedReadings">List of Proposed Readings captured in UI</param>
        /// <param name="savingsReadings">List of Savings Readings provided for Water Savings</param>
        /// <param name="eroiWaterReadings">List of Water EROI Readings captured in UI</param>
        /// <param name="eroiWasteReadings">List of Waste EROI Readings captured in UI</param>
        /// <param name="cmvProjectGuid">TCO CMV Project Id</param>
        /// <param name="cmvProjectFinancialsGuids">Collection of TCO CMV FinancialType Guids</param>
        /// <param name="projectName">String name of the project</param>
        /// <param name="partitionBy">String of the Account Context Point Id to partition this version by</param>
        /// <param name="lastViewed">DateTime that this version was last accessed locally</param>
        public TcoProjectVersion(Guid id, Guid projectId, TcoCalculatorType calculatorType, CurrencyEntity currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc, Int64 accountContextPointId, string accountName,
            Int64 siteContextPointId, string siteDisplayName, Guid accountGuid, Int64 createdById, int state, List<TcoParameterReading> genericReadings, List<TcoParameterReading> currentReadings,
            List<TcoParameterReading> proposedReadings, List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings, List<TcoParameterReading> eroiWasteReadings,
            List<Int64> contextPointIds, string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids,
            string projectName, string partitionBy, UserLight createdBy, DateTime lastViewed, List<ImageDetails> uploadImages,
            DateTime? projectDate, string reportNotes, List<TcoParameterReading> eroiAssetReadings, List<TcoParameterReading> eroiEnergyReadings,
            TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure, List<TcoParameterReading> tableParameterReadings,
            List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null,
             List<TcoParameterReading> eroiReliabilityReadings = null, List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null,
             List<TcoParameterReading> eroiReducedCostReadings = null, List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null, List<TcoParameterReading> eroiProductivityChemistryReadings = null,
             List<TcoParameterReading> eroiComplianceReadings = null, List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null):
            base(id, projectId, calculatorType, currency, dateCreatedUtc, publishedToCrmUtc, accountContextPointId, siteContextPointId, accountGuid, createdById, state, genericReadings, currentReadings, proposedReadings, savingsReadings,
                eroiWaterReadings, eroiWasteReadings, contextPointIds, calculatorTypeId, cmvProject, cmvProjectGuid, cmvProjectFinancialsGuids, projectName, partitionBy, createdBy, lastViewed, uploadImages, projectDate, reportNotes,
                eroiAssetReadings, eroiEnergyReadings, statusType, unitOfMeasure, tableParameterReadings, valueSourceReadings, summaryReadings, eroiReliabilityReadings, eroiProductivityReadings, eroiProfitabilityReadings, eroiReducedCostReadings,
                eroiAirQualityReadings, eroiElectricalEnergyReadings, eroiProductivityChemistryReadings, eroiComplianceReadings, eroiQualityProductReadings, eroiProductivityRawMaterialsReadings)
        {
            // Assigned after the base constructor has run, since these two values live only on
            // this class and are not forwarded to the base.
            AccountName = accountName;
            SiteDisplayName = siteDisplayName;
        }


        /// <summary>
        /// Same as the constructor above, but it also takes the source device and operating system
        /// and forwards both to the base.
        /// </summary>
        public TcoProjectVersion(Guid id, Guid projectId, TcoCalculatorType calculatorType, CurrencyEntity currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc, Int64 accountContextPointId, string accountName,
            Int64 siteContextPointId, string siteDisplayName, Guid accountGuid, Int64 createdById, int state, List<TcoParameterReading> genericReadings, List<TcoParameterReading> currentReadings,
            List<TcoParameterReading> proposedReadings, List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings, List<TcoParameterReading> eroiWasteReadings,
            List<Int64> contextPointIds, string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids,
            string projectName, string partitionBy, UserLight createdBy, DateTime lastViewed, List<ImageDetails> uploadImages,
            DateTime? projectDate, string reportNotes, List<TcoParameterReading> eroiAssetReadings, List<TcoParameterReading> eroiEnergyReadings,
            TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure, string sourceDevice, SourceOSType sourceOS, List<TcoParameterReading> tableParameterReadings,
            List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null,
             List<TcoParameterReading> eroiReliabilityReadings = null, List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null,
             List<TcoParameterReading> eroiReducedCostReadings = null, List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null, List<TcoParameterReading> eroiProductivityChemistryReadings = null,
             List<TcoParameterReading> eroiComplianceReadings = null, List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null) :
            base(id, projectId, calculatorType, currency, dateCreatedUtc, publishedToCrmUtc, accountContextPointId, siteContextPointId, accountGuid, createdById, state, genericReadings, currentReadings, proposedReadings, savingsReadings,
                eroiWaterReadings, eroiWasteReadings, contextPointIds, calculatorTypeId, cmvProject, cmvProjectGuid, cmvProjectFinancialsGuids, projectName, partitionBy, createdBy, lastViewed, uploadImages, projectDate, reportNotes,
                eroiAssetReadings, eroiEnergyReadings, statusType, unitOfMeasure, sourceDevice, sourceOS, tableParameterReadings, valueSourceReadings, summaryReadings, eroiReliabilityReadings, eroiProductivityReadings, eroiProfitabilityReadings, eroiReducedCostReadings,
                eroiAirQualityReadings, eroiElectricalEnergyReadings, eroiProductivityChemistryReadings, eroiComplianceReadings, eroiQualityProductReadings, eroiProductivityRawMaterialsReadings)
        {
            AccountName = accountName;
            SiteDisplayName = siteDisplayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TcoProjectVersion"/> class.
        /// This function is used when new TcoProjectVersions are created through the UI.
        /// </summary>
        /// <param name="projectId">Id of new project</param>
        /// <param name="accountContextPointId">Id of selected account context point</param>
        public TcoProjectVersion(Guid projectId, Int64 accountContextPointId) : base(projectId, accountContextPointId) { }

    }
}
