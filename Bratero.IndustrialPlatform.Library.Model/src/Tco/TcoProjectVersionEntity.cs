using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Crm;
using Bratero.CorePlatform.Library.Base.Users;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    ///     Entity object for a Tco project version.
    /// </summary>
    public class TcoProjectVersionEntity : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Backing fields for the properties below. Each setter stores the value and raises
        /// PropertyChanged only when the new value differs from the stored one. Lists are compared
        /// by reference, so adding, removing or editing items in place raises no event.
        /// </summary>
        private List<TcoParameterReading> mExecutiveSummaryReadings;

        private Guid mId;

        private Guid mProjectId;

        private TcoCalculatorType mCalculatorType;

        private CurrencyEntity mCurrency;

        private DateTime? mDateCreatedUtc;

        private DateTime? mPublishedToCrmUtc;

        private long mAccountContextPointId;

        private Guid mAccountGuid;

        private long mSiteContextPointId;

        private long mCreatedById;

        private int mState;

        private List<TcoParameterReading> mGenericReadings;

        private List<TcoParameterReading> mTableParameterReadings;

        private List<TcoParameterReading> mCurrentReadings;

        private List<TcoParameterReading> mProposedReadings;

        private List<TcoParameterReading> mSavingsReadings;

        private List<TcoParameterReading> mEroiWaterReadings;

        private List<TcoParameterReading> mEroiWasteReadings;

        private List<TcoParameterReading> mEroiAssetReadings;

        private List<TcoParameterReading> mEroiEnergyReadings;

        private List<TcoParameterReading> mEroiElectricalEnergyReadings;

        private List<TcoParameterReading> mEroiAirQualityReadings;

        private List<TcoParameterReading> mValueSourceReadings;
        private List<TcoParameterReading> mEroiReliabilityReadings;

        private List<TcoParameterReading> mEroiProductivityReadings;

        private List<TcoParameterReading> mOnTheFlyReadings = new List<TcoParameterReading>();

        private List<long> mContextPointIds;

        private string mCalculatorTypeId;

        private CmvProject mCmvProject;

        private Guid mCmvProjectGuid;

        private Dictionary<CmvProjectFinancialType, Guid> mCmvProjectFinancialGuids;

        private string mProjectName;

        private string mPartitionBy;

        private UserLight mCreatedBy;

        private DateTime? mLastViewed;

        private DateTime? mProjectDate;

        private List<ImageDetails> mUploadImages;

        private string mReportNotes;

        private TcoStatusType mStatusType;

        private UnitsOfMeasureType mUnitOfMeasure;

        private string mSourceDevice;

        private SourceOSType mSourceOS;

        private List<TcoParameterReading> mEroiProfitabilityReadings;

        private List<TcoParameterReading> mEroiReducedCostReadings;

        private List<TcoParameterReading> mEroiProductivityChemistryReadings;

        private List<TcoParameterReading> mEroiComplianceReadings;

        private List<TcoParameterReading> mEroiQualityProductReadings;

        private List<TcoParameterReading> mEroiProductivityRawMaterialsReadings;

        /// <summary>
        ///  PropertyChanged Event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// OnPropertyChanged for UI interaction;
        /// </summary>
        /// <param name="name"></param>
        protected void OnPropertyChanged(string name)
        {
            // Raised synchronously on the calling thread. When nothing is subscribed, the
            // null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Unique GUID of Tco.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id
        {
            // Written to and read from JSON under the name "id". Readings get a copy of this value
            // only during SyncProjectVersionWithSetup.
            get { return mId; }
            set
            {
                if (mId != value)
                {
                    mId = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        /// <summary>
        /// Unique GUID of Project.
        /// </summary>
        public Guid ProjectId
        {
            get { return mProjectId; }
            set
            {
                if (mProjectId != value)
                {
                    mProjectId = value;
                    OnPropertyChanged(nameof(ProjectId));
                }
            }
        }

        
        /// <summary>
        ///     Four types of Tco e.g. Generic, Mining, Pulp-Paper, Food-Beverage
        /// </summary>
        public TcoCalculatorType CalculatorType
        {
            get => mCalculatorType;
            set
            {
                if (mCalculatorType != value)
                {
                    mCalculatorType = value;
                    OnPropertyChanged(nameof(CalculatorType));
                }
            }
        }

        /// <summary>
        ///     currency that should be used for the project version
        /// </summary>
        public CurrencyEntity Currency
        {
            get => mCurrency;
            set
            {
                if (mCurrency != value)
                {
                    mCurrency = value;
                    OnPropertyChanged(nameof(Currency));
                }
            }
        }

        /// <summary>
        ///     Time stamp of project creation
        /// </summary>
        public DateTime? DateCreatedUtc
        {
            get => mDateCreatedUtc;
            set
            {
                if (mDateCreatedUtc != value)
                {
                    mDateCreatedUtc = value;
                    OnPropertyChanged(nameof(DateCreatedUtc));
                }
            }
        }

        /// <summary>
        ///     Time stamp of when project is published
        /// </summary>
        public DateTime? PublishedToCrmUtc
        {
            get => mPublishedToCrmUtc;
            set
            {
                if (mPublishedToCrmUtc != value)
                {
                    mPublishedToCrmUtc = value;
                    OnPropertyChanged(nameof(PublishedToCrmUtc));
                }
            }
        }

        /// <summary>
        ///     Account context point id for c-vault
        /// </summary>
        public long AccountContextPointId
        {
            get => mAccountContextPointId;
            set
            {
                if (mAccountContextPointId != value)
                {
                    mAccountContextPointId = value;
                    OnPropertyChanged(nameof(AccountContextPointId));
                }
            }
        }

        /// <summary>
        ///     account id from Crm
        /// </summary>
        public Guid AccountGuid
        {
            get => mAccountGuid;
            set
            {
                if (mAccountGuid != value)
                {
                    mAccountGuid = value;
                    OnPropertyChanged(nameof(AccountGuid));
                }
            }
        }

        /// <summary>
        ///     Location details for c-vault
        /// </summary>
        public long SiteContextPointId
        {
            get => mSiteContextPointId;
            set
            {
                if (mSiteContextPointId != value)
                {
                    mSiteContextPointId = value;
                    OnPropertyChanged(nameof(SiteContextPointId));
                }
            }
        }

        /// <summary>
        ///     UserName Id
        /// </summary>
        public long CreatedById
        {
            get => mCreatedById;
            set
            {
                if (mCreatedById != value)
                {
                    mCreatedById = value;
                    OnPropertyChanged(nameof(CreatedById));
                }
            }
        }

        /// <summary>
        ///     STate of the project
        /// </summary>
        public int State
        {
            get => mState;
            set
            {
                if (mState != value)
                {
                    mState = value;
                    OnPropertyChanged(nameof(State));
                }
            }
        }

        /// <summary>
        ///     Water usage and pure limit parameters for Generic Calculator type
        /// </summary>
        public List<TcoParameterReading> GenericReadings
        {
            get => mGenericReadings;
            set
            {
                if (mGenericReadings != value)
                {
                    mGenericReadings = value;
                    OnPropertyChanged(nameof(GenericReadings));
                }
            }
        }

        /// <summary>
        /// Holds readings for both expanded and collapsed table parameters.
        /// SwapTableParameterReadingRow expects each ParameterId to end in an underscore followed
        /// by a row number from 1 to 16.
        /// </summary>
        public List<TcoParameterReading> TableParameterReadings
        {
            get => mTableParameterReadings;
            set
            {
                if (mTableParameterReadings != value)
                {
                    mTableParameterReadings = value;
                    OnPropertyChanged(nameof(TableParameterReadings));
                }
            }
        }

        /// <summary>
        /// Swaps the position of table rows that have no readings to the bottom of the table
        /// </summary>
        public void SwapTableParameterReadingRow()
        {
            // Sorts by the part of ParameterId after the last underscore, shortest first, then by
            // text. This puts row suffixes in numeric order: "10", "2", "1" become "1", "2", "10",
            // where a plain text sort would give "1", "10", "2". An id without an underscore is
            // sorted by its whole text. OrderBy is stable, so the readings of one row keep their
            // relative order, and MoveReadingValues relies on that. The result is always a new list, so
            // the setter raises PropertyChanged every time. Only rows whose suffix text is exactly
            // "1" to "16" are visited below. A row counts as filled when any of its readings has a
            // non-null NumericValue or StringValue.
            TableParameterReadings = TableParameterReadings.OrderBy(s => s.ParameterId.Split('_').Last().Length)
                .ThenBy(s => s.ParameterId.Split('_').Last()).ToList();

            //Initialization
            int index = 0, lastEmptyRow = 0;

            //Iterate through all indexes to find which readings are empty and where rows are empty
            for (int i = 1; i <= 16; i++)
            {
                //check for readings of current index
                List<TcoParameterReading> tableRowReadings = TableParameterReadings.Where(x => x.ParameterId.Split('_').Last().Equals(i.ToString())).ToList();

                //Check to see if row has any readings
                if (tableRowReadings.Any(x => x.NumericValue != null || x.StringValue != null))
                {
                    //Checks to see if there are empty  rows before readings on current row
                    if (lastEmptyRow != 0)
                    {
                        // Reached only after an empty row has been seen. The filled row's values
                        // are copied into the slots starting at index. For example, with two
                        // readings per row: row 1 filled, row 2 empty, row 3 filled. After row 1,
                        // index is 2. Row 2 sets the marker. Row 3's values then go into slots 2
                        // and 3, which are row 2's readings, and row 3 is cleared.
                        MoveReadingValues(tableRowReadings, index);
                    }
                    // Grows only for filled rows, so it counts the slots already taken by packed
                    // values. It counts from the start of the sorted list, which assumes the rows
                    // before i fill exactly the slots ahead of them.
                    index += tableRowReadings.Count;
                }
                //If the entire row is empty, then remember the index of that row
                else
                {
                    // Only whether the marker is non-zero matters. i starts at 1, so one empty row
                    // switches on moving for every later filled row. A row emptied by a move is
                    // not visited again, and by then the marker is already set.
                    lastEmptyRow = i;
                }
            }
        }

        /// <summary>
        /// Moves the reading of the rows to the left for each empty row
        /// </summary>
        /// <param name="tableRowReadings">List of current readings for current row</param>
        /// <param name="position">the count of current index without including readings that were previously moved</param>
        private void MoveReadingValues(List<TcoParameterReading> tableRowReadings, int position)
        {
            //Move readings to the first open index and empty the readings of the current reading
            foreach (TcoParameterReading tcoParameterReading in tableRowReadings)
            {
                // Moves values only; the reading objects and their ParameterIds stay where they
                // are. Values are placed by position, so the target row must have the same number
                // of readings, in the same order, as the source row. Otherwise values end up under
                // other columns. Each source is cleared after copying, so a moved row keeps no
                // copy of its values.
                TableParameterReadings[position].NumericValue = tcoParameterReading.NumericValue;
                TableParameterReadings[position].StringValue = tcoParameterReading.StringValue;
                if (!ReferenceEquals(TableParameterReadings[position], tcoParameterReading))
                {
                    tcoParameterReading.NumericValue = null;
                    tcoParameterReading.StringValue = null;
                }
                position += 1;
            }
        }


        /// <summary>
        ///     TCO Unit of measurement. Default is IP inch-pound
        /// </summary>
        public UnitsOfMeasureType UnitOfMeasure
        {
            get => mUnitOfMeasure;
            set
            {
                if (mUnitOfMeasure != value)
                {
                    mUnitOfMeasure = value;
                    OnPropertyChanged(nameof(UnitOfMeasure));
                }
            }
        }

        /// <summary>
        ///     Water usage and pure limit parameters for Mining Calculator type
        /// </summary>
        public List<TcoParameterReading> CurrentReadings
        {
            get => mCurrentReadings;
            set
            {
                if (mCurrentReadings != value)
                {
                    mCurrentReadings = value;
                    OnPropertyChanged(nameof(CurrentReadings));
                }
            }
        }

        /// <summary>
        ///     Water usage and pure limit parameters for Pulp Paper Calculator type
        /// </summary>
        public List<TcoParameterReading> ProposedReadings
        {
            get => mProposedReadings;
            set
            {
                if (mProposedReadings != value)
                {
                    mProposedReadings = value;
                    OnPropertyChanged(nameof(ProposedReadings));
                }
            }
        }

        /// <summary>
        ///     Water usage and pure limit parameters for Food And Beverage Calculator type
        /// </summary>
        public List<TcoParameterReading> SavingsReadings
        {
            get => mSavingsReadings;
            set
            {
                if (mSavingsReadings != value)
                {
                    mSavingsReadings = value;
                    OnPropertyChanged(nameof(SavingsReadings));
                }
            }
        }

        /// <summary>
        ///     eroi water section parameters
        /// </summary>
        public List<TcoParameterReading> EroiWaterReadings
        {
            get => mEroiWaterReadings;
            set
            {
                if (mEroiWaterReadings != value)
                {
                    mEroiWaterReadings = value;
                    OnPropertyChanged(nameof(EroiWaterReadings));
                }
            }
        }

        /// <summary>
        ///     eroi waste section parameters
        /// </summary>
        public List<TcoParameterReading> EroiWasteReadings
        {
            get => mEroiWasteReadings;
            set
            {
                if (mEroiWasteReadings != value)
                {
                    mEroiWasteReadings = value;
                    OnPropertyChanged(nameof(EroiWasteReadings));
                }
            }
        }

        /// <summary>
        ///     eroi asset section parameters
        /// </summary>
        public List<TcoParameterReading> EroiAssetReadings
        {
            get => mEroiAssetReadings;
            set
            {
                if (mEroiAssetReadings != value)
                {
                    mEroiAssetReadings = value;
                    OnPropertyChanged(nameof(EroiAssetReadings));
                }
            }
        }

        /// <summary>
        ///     eroi energy section parameters
        /// </summary>
        public List<TcoParameterReading> EroiEnergyReadings
        {
            get => mEroiEnergyReadings;
            set
            {
                if (mEroiEnergyReadings != value)
                {
                    mEroiEnergyReadings = value;
                    OnPropertyChanged(nameof(EroiEnergyReadings));
                }
            }
        }

        /// <summary>
        ///     Readings for Electrical Energy ERoi tile
        /// </summary>
        public List<TcoParameterReading> EroiElectricalEnergyReadings
        {
            get => mEroiElectricalEnergyReadings;
            set
            {
                if (mEroiElectricalEnergyReadings != value)
                {
                    mEroiElectricalEnergyReadings = value;
                    OnPropertyChanged(nameof(EroiElectricalEnergyReadings));
                }
            }
        }


        /// <summary>
        ///     eroi Air quality section parameters
        /// </summary>
        public List<TcoParameterReading> EroiAirQualityReadings
        {
            get => mEroiAirQualityReadings;
            set
            {
                if (mEroiAirQualityReadings != value)
                {
                    mEroiAirQualityReadings = value;
                    OnPropertyChanged(nameof(EroiAirQualityReadings));
                }
            }
        }
        
        public List<TcoParameterReading> ValueSourceReadings
        {
            get => mValueSourceReadings;
            set
            {
                if (mValueSourceReadings != value)
                {
                    mValueSourceReadings = value;
                    OnPropertyChanged(nameof(ValueSourceReadings));
                }
            }
        }

        /// <summary>
        ///     eroi reliability section parameters
        /// </summary>
        public List<TcoParameterReading> EroiReliabilityReadings
        {
            get => mEroiReliabilityReadings;
            set
            {
                if (mEroiReliabilityReadings != value)
                {
                    mEroiReliabilityReadings = value;
                    OnPropertyChanged(nameof(EroiReliabilityReadings));
                }
            }
        }
        /// <summary>
        ///     eroi productivity section parameters
        /// </summary>
        public List<TcoParameterReading> EroiProductivityReadings
        {
            get => mEroiProductivityReadings;
            set
            {
                if (mEroiProductivityReadings != value)
                {
                    mEroiProductivityReadings = value;
                    OnPropertyChanged(nameof(EroiProductivityReadings));
                }
            }
        }

        /// <summary>
        ///     executive summary section parameters
        /// </summary>
        public List<TcoParameterReading> ExecutiveSummaryReadings
        {
            get => mExecutiveSummaryReadings;
            set
            {
                if (mExecutiveSummaryReadings != value)
                {
                    mExecutiveSummaryReadings = value;
                    OnPropertyChanged(nameof(ExecutiveSummaryReadings));
                }
            }
        }

        /// <summary>
        /// The Readings for the Chart
        /// </summary>
        [JsonIgnore]
        public List<TcoParameterReading> OnTheFlyReadings
        {
            // Not serialized. It is filled from the setup's charts during sync and is part of
            // AllReadings.
            get => mOnTheFlyReadings;
            set
            {
                if (mOnTheFlyReadings != value)
                {
                    mOnTheFlyReadings = value;
                    OnPropertyChanged(nameof(OnTheFlyReadings));
                }
            }
        }

        /// <summary>
        ///     List of context point id that are uploaded to c_vault
        /// </summary>
        public List<long> ContextPointIds
        {
            get => mContextPointIds;
            set
            {
                if (mContextPointIds != value)
                {
                    mContextPointIds = value;
                    OnPropertyChanged(nameof(ContextPointIds));
                }
            }
        }

        /// <summary>
        ///     Tco calculator type identifier like Generic etc.
        /// </summary>
        public string CalculatorTypeId
        {
            get => mCalculatorTypeId;
            set
            {
                if (mCalculatorTypeId != value)
                {
                    mCalculatorTypeId = value;
                    OnPropertyChanged(nameof(CalculatorTypeId));
                }
            }
        }

        /// <summary>
        ///     CMV Project object
        /// </summary>
        public CmvProject CmvProject
        {
            get => mCmvProject;
            set
            {
                if (mCmvProject != value)
                {
                    mCmvProject = value;
                    OnPropertyChanged(nameof(CmvProject));
                }
            }
        }

        /// <summary>
        ///     guid of the CmvProject
        /// </summary>
        public Guid CmvProjectGuid
        {
            get => mCmvProjectGuid;
            set
            {
                if (mCmvProjectGuid != value)
                {
                    mCmvProjectGuid = value;
                    OnPropertyChanged(nameof(CmvProjectGuid));
                }
            }
        }

        /// <summary>
        ///     Map of type of financial in Crm with guid values
        /// </summary>
        public Dictionary<CmvProjectFinancialType, Guid> CmvProjectFinancialGuids
        {
            get => mCmvProjectFinancialGuids;
            set
            {
                if (mCmvProjectFinancialGuids != value)
                {
                    mCmvProjectFinancialGuids = value;
                    OnPropertyChanged(nameof(CmvProjectFinancialGuids));
                }
            }
        }

        /// <summary>
        ///     Project name in Crm
        /// </summary>
        public string ProjectName
        {
            get => mProjectName;
            set
            {
                if (mProjectName != value)
                {
                    mProjectName = value;
                    OnPropertyChanged(nameof(ProjectName));
                }
            }
        }

        /// <summary>
        ///     State by which the project was filtered
        /// </summary>
        public string PartitionBy
        {
            get => mPartitionBy;
            set
            {
                if (mPartitionBy != value)
                {
                    mPartitionBy = value;
                    OnPropertyChanged(nameof(PartitionBy));
                }
            }
        }

        /// <summary>
        ///     Created by user name id
        /// </summary>
        public UserLight CreatedBy
        {
            get => mCreatedBy;
            set
            {
                if (mCreatedBy != value)
                {
                    mCreatedBy = value;
                    OnPropertyChanged(nameof(CreatedBy));
                }
            }
        }

        /// <summary>
        ///     Last Viewed timestamp
        /// </summary>
        public DateTime? LastViewed
        {
            get => mLastViewed;
            set
            {
                if (mLastViewed != value)
                {
                    mLastViewed = value;
                    OnPropertyChanged(nameof(LastViewed));
                }
            }
        }

        /// <summary>
        ///     Date on which the project happened
        /// </summary>
        public DateTime? ProjectDate
        {
            get => mProjectDate;
            set
            {
                if (mProjectDate != value)
                {
                    mProjectDate = value;
                    OnPropertyChanged(nameof(ProjectDate));
                }
            }
        }


        /// <summary>
        ///     to upload Photographs
        /// </summary>
        public List<ImageDetails> UploadImages
        {
            get => mUploadImages;
            set
            {
                if (mUploadImages != value)
                {
                    mUploadImages = value;
                    OnPropertyChanged(nameof(UploadImages));
                }
            }
        }

        /// <summary>
        /// Notes added in the report tile in TCO
        /// </summary>
        public string ReportNotes
        {
            get => mReportNotes;
            set
            {
                if (mReportNotes != value)
                {
                    mReportNotes = value;
                    OnPropertyChanged(nameof(ReportNotes));
                }
            }
        }

        /// <summary>
        /// Staus of the TCO
        /// </summary>
        public TcoStatusType StatusType
        {
            get => mStatusType;
            set
            {
                if (mStatusType != value)
                {
                    mStatusType = value;
                    OnPropertyChanged(nameof(StatusType));
                }
            }
        }

        /// <summary>
        /// Source device of TCO project
        /// </summary>
        public string SourceDevice
        {
            get => mSourceDevice;
            set
            {
                if (mSourceDevice != value)
                {
                    mSourceDevice = value;
                    OnPropertyChanged(nameof(SourceDevice));
                }
            }
        }

        /// <summary>
        /// Source OS of TCO project
        /// </summary>
        public SourceOSType SourceOS
        {
            get => mSourceOS;
            set
            {
                if (mSourceOS != value)
                {
                    mSourceOS = value;
                    OnPropertyChanged(nameof(SourceOS));
                }
            }
        }

        /// <summary>
        ///     eroi profitability section parameters
        /// </summary>
        public List<TcoParameterReading> EroiProfitabilityReadings
        {
            get => mEroiProfitabilityReadings;
            set
            {
                if (mEroiProfitabilityReadings != value)
                {
                    mEroiProfitabilityReadings = value;
                    OnPropertyChanged(nameof(EroiProfitabilityReadings));
                }
            }
        }

        /// <summary>
        ///     eroi reduced cost section parameters
        /// </summary>
        public List<TcoParameterReading> EroiReducedCostReadings
        {
            get => mEroiReducedCostReadings;
            set
            {
                if (mEroiReducedCostReadings != value)
                {
                    mEroiReducedCostReadings = value;
                    OnPropertyChanged(nameof(EroiReducedCostReadings));
                }
            }
        }

        /// <summary>
        ///     eroi productivity chemistry section parameters
        /// </summary>
        public List<TcoParameterReading> EroiProductivityChemistryReadings
        {
            get => mEroiProductivityChemistryReadings;
            set
            {
                if (mEroiProductivityChemistryReadings != value)
                {
                    mEroiProductivityChemistryReadings = value;
                    OnPropertyChanged(nameof(EroiProductivityChemistryReadings));
                }
            }
        }

        /// <summary>
        ///     eroi compliance section parameters
        /// </summary>
        public List<TcoParameterReading> EroiComplianceReadings
        {
            get => mEroiComplianceReadings;
            set
            {
                if (mEroiComplianceReadings != value)
                {
                    mEroiComplianceReadings = value;
                    OnPropertyChanged(nameof(EroiComplianceReadings));
                }
            }
        }

        /// <summary>
        ///     eroi quality product section parameters
        /// </summary>
        public List<TcoParameterReading> EroiQualityProductReadings
        {
            get => mEroiQualityProductReadings;
            set
            {
                if (mEroiQualityProductReadings != value)
                {
                    mEroiQualityProductReadings = value;
                    OnPropertyChanged(nameof(EroiQualityProductReadings));
                }
            }
        }

        /// <summary>
        ///     eroi productivity raw materials section parameters
        /// </summary>
        public List<TcoParameterReading> EroiProductivityRawMaterialsReadings
        {
            get => mEroiProductivityRawMaterialsReadings;
            set
            {
                if (mEroiProductivityRawMaterialsReadings != value)
                {
                    mEroiProductivityRawMaterialsReadings = value;
                    OnPropertyChanged(nameof(EroiProductivityRawMaterialsReadings));
                }
            }
        }

        /// <summary>
        /// Union all readings
        /// </summary>
        [JsonIgnore]
        public List<TcoParameterReading> AllReadings
        {
            get
            {
                // Built anew on every read from the section lists in the order written here. Union
                // drops repeated entries using the readings' equality and keeps the first
                // occurrence. Every list must be non-null, because Union throws
                // ArgumentNullException on a null source. The property is not serialized, so
                // readings are stored only once, through their section lists.
                return GenericReadings.Select(pr => pr)
                    .Union(CurrentReadings)
                    .Union(ProposedReadings)
                    .Union(SavingsReadings)
                    .Union(EroiWaterReadings)
                    .Union(EroiWasteReadings)
                    .Union(EroiAssetReadings)
                    .Union(EroiEnergyReadings)
                    .Union(EroiAirQualityReadings)
                    .Union(OnTheFlyReadings)
                    .Union(ValueSourceReadings)
                    .Union(ExecutiveSummaryReadings)
                    .Union(EroiReliabilityReadings)
                    .Union(EroiProductivityReadings)
                    .Union(EroiProfitabilityReadings)
                    .Union(EroiReducedCostReadings)
                    .Union(EroiElectricalEnergyReadings)
                    .Union(EroiProductivityChemistryReadings)
                    .Union(EroiComplianceReadings)
                    .Union(EroiQualityProductReadings)
                    .Union(EroiProductivityRawMaterialsReadings)
                    .Union(TableParameterReadings)
                    .ToList();
            }
        }


        #endregion Properties

        /// <summary>
        /// Updated calculations and enabled values for all readings.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="parameterToReadingMap"></param>
        private void SetCalculationsAndEnabled(Setup setup, Dictionary<TcoParameter, TcoParameterReading> parameterToReadingMap)
        {
            // Runs after every section has been synced, so parameterToReadingMap holds each
            // parameter of the setup with its reading. Without calculations nothing changes, and
            // every synced reading stays enabled as the sync left it.
            if (setup.ParameterCalculations == null) return;

            //get the dictionary linking parameter id to readings
            foreach (var tcoCalc in setup.ParameterCalculations)
            {
                // Maps parameter id to reading for this calculation's inputs and outputs. Ids with
                // no synced parameter are left out. Union has already dropped ids listed twice, so
                // ToDictionary never meets a duplicate key. For example, inputs "A","B" and
                // outputs "B","C", with only A and C synced, give keys "A" and "C". The input loop
                // below indexes this map directly, so every input of every calculation must belong
                // to a synced section, or a KeyNotFoundException is thrown.
                var paramIdToReadingMap = tcoCalc.InputParameters.Union(tcoCalc.OutputParameters)
                       .Where(i => parameterToReadingMap.Keys.Any(key => key.Id == i))
                       .Select(k => new KeyValuePair<string, TcoParameterReading>(k,
                               parameterToReadingMap.Where(map => map.Key.Id == k).FirstOrDefault().Value))
                       .ToDictionary(pair => pair.Key, pair => pair.Value);

                // update calculation for input parameterReading
                foreach (string parameterId in tcoCalc.InputParameters)
                {
                    //get reading from parameter id
                    paramIdToReadingMap[parameterId].UpdateCalculationsAndReadings(tcoCalc, paramIdToReadingMap);
                }

                // Update calculations to output readings (only those with empty input parameters)
                if (tcoCalc.InputParameters.Count == 0 && tcoCalc.OutputParameters.Count > 0)
                {
                    // The loop above walks inputs only, so a calculation without inputs would
                    // never run. It is run once, through its first output reading, and that output
                    // must also have been synced for the lookup to succeed.
                    paramIdToReadingMap[tcoCalc.OutputParameters[0]].UpdateCalculationsAndReadings(tcoCalc, paramIdToReadingMap);
                }

                //If calculation type to apply is not to applied on output digit then only change the switch state
                if (tcoCalc.CalculationType != TcoCalculationType.ApplyEvenIfCalculated)
                {
                    // Enabled states are set here, after the values are updated. Outputs of
                    // ApplyEvenIfCalculated calculations keep the IsEnabled value from the sync.
                    // Calculations are visited in setup order, and a later calculation that writes
                    // the same output overrides what an earlier one set.
                    foreach (string outputParamaterId in tcoCalc.OutputParameters)
                    {

                        // Searched across every section by ParameterId, not only among readings
                        // synced for this calculation. The first match wins, and an output with no
                        // reading anywhere is skipped. AllReadings rebuilds the union on each
                        // access, so every output costs a pass over all readings.
                        var outputReading = AllReadings.FirstOrDefault(r => r.ParameterId == outputParamaterId);

                        if (outputReading != null)
                        {
                            //Get Calculations
                            var approverBasedOnTypeOtherCalc = setup.ParameterCalculations.FirstOrDefault(p =>
                                p.CalculationType == TcoCalculationType.ApplyBasedOnType && p.OutputParameters.Contains(outputParamaterId));

                            // The switch comes from the first ApplyBasedOnType calculation in the
                            // setup that lists this output, which need not be the calculation
                            // being visited. Its driving reading is the first reading, in any
                            // section, whose id is among that calculation's inputs. It stays null
                            // when there is no such calculation or reading.
                            TcoParameterReading inputReadingOfType = null;
                            if (approverBasedOnTypeOtherCalc != null)
                            {
                                inputReadingOfType = AllReadings.FirstOrDefault(r =>
                                    approverBasedOnTypeOtherCalc.InputParameters.Contains(r.ParameterId));
                            }

                            // enable or disable parameters like Apply_CO2 reduction etc.
                            if (tcoCalc.CalculationType == TcoCalculationType.ApplyBasedOnType)
                            {
                                // Only an exact value of 1.0 enables the output and only 2.0
                                // disables it. A null value, any other number, or a missing switch
                                // reading leaves IsEnabled unchanged. That means true straight
                                // after a sync, unless an earlier calculation changed it.
                                if (inputReadingOfType != null &&
                                    inputReadingOfType.NumericValue != null && inputReadingOfType.NumericValue.Value.Equals(1.0))
                                {
                                    outputReading.IsEnabled = true;
                                }
                                else if (inputReadingOfType != null && inputReadingOfType.NumericValue != null && inputReadingOfType.NumericValue.Value.Equals(2.0))
                                {
                                    outputReading.IsEnabled = false;
                                }
                            }
                            else
                            {
                                // Every calculation type other than ApplyEvenIfCalculated and
                                // ApplyBasedOnType disables all of its outputs unconditionally.
                                outputReading.IsEnabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add missing readings and set the parameters value
        /// </summary>
        /// <param name="setup"></param>
        public void SyncProjectVersionWithSetup(Setup setup)
        {
            // Preconditions: setup is non-null, and every reading list targeted below is non-null.
            // CalculatorTypeId, Currency and UnitOfMeasure must already be set, because each
            // reading is prepared with them. A null section in the setup is skipped and its
            // existing readings are left as they are. Readings whose parameter is no longer in the
            // setup are never removed. The shared map takes each parameter once: Dictionary.Add
            // throws ArgumentException if a parameter equal to an earlier one appears again,
            // whether in another section or in both the expanded and collapsed lists of the table.
            var parameterToReadingMap = new Dictionary<TcoParameter, TcoParameterReading>();

            // sync parameters to readings for the generic section
            if (setup.Generic != null)
            {
                SyncParametersToReadings(setup.Generic.SelectMany(g => g.Parameters).ToList(), GenericReadings,
                    parameterToReadingMap);
            }

            // sync parameters to readings for the parameter table
            if (setup.ParameterTable != null)
            {
                // Expanded and collapsed parameters both go into TableParameterReadings, so the
                // list holds readings for both views of each row. TableRows must be non-null
                // whenever ParameterTable is set.
                SyncParametersToReadings(
                    setup.ParameterTable.TableRows.SelectMany(g => g.ExpandedParameters).ToList(),
                    TableParameterReadings,
                    parameterToReadingMap);

                SyncParametersToReadings(
                    setup.ParameterTable.TableRows.SelectMany(g => g.CollapsedParameters).ToList(),
                    TableParameterReadings,
                    parameterToReadingMap);
            }

            // sync parameters to readings for the current section
            if (setup.Current != null)
            {
                SyncParametersToReadings(setup.Current.SelectMany(g => g.Parameters).ToList(), CurrentReadings,
                    parameterToReadingMap);
            }

            // sync parameters to readings for the proposed section
            if (setup.Proposed != null)
            {
                SyncParametersToReadings(setup.Proposed.SelectMany(g => g.Parameters).ToList(), ProposedReadings,
                    parameterToReadingMap);
            }

            // sync parameters to readings for the savings section
            if (setup.Savings != null)
            {
                SyncParametersToReadings(setup.Savings.SelectMany(g => g.Parameters).ToList(), SavingsReadings,
                    parameterToReadingMap);
            }

            if (setup.ValueSource != null)
            {
                SyncParametersToReadings(setup.ValueSource.SelectMany(g => g.Parameters).ToList(), ValueSourceReadings,
                    parameterToReadingMap);
            }

            // sync parameters to readings for the executive summary
            if (setup.Summary != null)
            {
                SyncParametersToReadings(setup.Summary.SelectMany(g => g.Parameters).ToList(),
                    ExecutiveSummaryReadings, parameterToReadingMap);
            }

            // sync parameters to readings for Ero Tiles
            if (setup.Tiles != null)
            {
                foreach (var tile in setup.Tiles)
                {
                    // Each tile contributes these four parameters; a null entry is skipped during
                    // the sync. Several tiles of the same TileType all add to the same reading
                    // list.
                    var tileParameters = new List<TcoParameter>()
                        {
                            tile.TopValue,
                            tile.Percent,
                            tile.BottomValue,
                            tile.AnnualSavingsType
                        };

                    // A TileType not listed here has no reading list. Its parameters are not
                    // synced and never enter the map used for calculations.
                    switch (tile.TileType)
                    {
                        case TileType.Water:
                            SyncParametersToReadings(tileParameters, EroiWaterReadings, parameterToReadingMap);
                            break;
                        case TileType.Waste:
                            SyncParametersToReadings(tileParameters, EroiWasteReadings, parameterToReadingMap);
                            break;
                        case TileType.Asset:
                            SyncParametersToReadings(tileParameters, EroiAssetReadings, parameterToReadingMap);
                            break;
                        case TileType.ThermalEnergy:
                            SyncParametersToReadings(tileParameters, EroiEnergyReadings, parameterToReadingMap);
                            break;
                        case TileType.AirQuality:
                            SyncParametersToReadings(tileParameters, EroiAirQualityReadings, parameterToReadingMap);
                            break;
                        case TileType.Reliability:
                            SyncParametersToReadings(tileParameters, EroiReliabilityReadings, parameterToReadingMap);
                            break;
                        case TileType.ProductivityPeople:
                            SyncParametersToReadings(tileParameters, EroiProductivityReadings, parameterToReadingMap);
                            break;
                        case TileType.Profitability:
                            SyncParametersToReadings(tileParameters, EroiProfitabilityReadings, parameterToReadingMap);
                            break;
                        case TileType.ProductivityPlant:
                            SyncParametersToReadings(tileParameters, EroiReducedCostReadings, parameterToReadingMap);
                            break;
                        case TileType.ElectricalEnergy:
                            SyncParametersToReadings(tileParameters, EroiElectricalEnergyReadings, parameterToReadingMap);
                            break;
                        case TileType.ProductivityChemistry:
                            SyncParametersToReadings(tileParameters, EroiProductivityChemistryReadings, parameterToReadingMap);
                            break;
                        case TileType.Compliance:
                            SyncParametersToReadings(tileParameters, EroiComplianceReadings, parameterToReadingMap);
                            break;
                        case TileType.QualityProduct:
                            SyncParametersToReadings(tileParameters, EroiQualityProductReadings, parameterToReadingMap);
                            break;
                        case TileType.ProductivityRawMaterials:
                            SyncParametersToReadings(tileParameters, EroiProductivityRawMaterialsReadings, parameterToReadingMap);
                            break;
                    }
                }
            }


            // sync parameters to readings for Charts
            // currently only parameters needed are instantiated. The rest of its functions aren't tested.
            if (setup.Charts != null)
            {
                foreach (var chart in setup.Charts)
                {
                    // chart.Parameters must be non-null. The parameters of all charts share one
                    // list. OnTheFlyReadings is not serialized, so these readings are rebuilt each
                    // time a loaded version is synced.
                    SyncParametersToReadings(chart.Parameters.ToList(), OnTheFlyReadings,
                        parameterToReadingMap);
                }
            }

            // Must follow all section syncs. It needs the complete map, and syncing re-enables
            // every reading it touches, so a sync after this step would undo the disabled states
            // set here.
            SetCalculationsAndEnabled(setup, parameterToReadingMap);

            // Runs last so that readings created during this sync also receive the version Id.
            SetProjectVersionIdToParameterReadings();
        }

        /// <summary>
        /// Set tco project version Id to readings
        /// </summary>
        private void SetProjectVersionIdToParameterReadings()
        {
            // Stamps the current Id. If Id changes later, the readings keep the old value until
            // the next sync.
            foreach (var reading in AllReadings)
            {
                reading.ProjectVersionId = Id;
            }
        }

        /// <summary>
        ///     Sync parameters to readings
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="readings"></param>
        /// <param name="parameterToReadingMap"></param>
        private void SyncParametersToReadings(List<TcoParameter> parameters, List<TcoParameterReading> readings, Dictionary<TcoParameter,TcoParameterReading> parameterToReadingMap)
        {
            // Null parameters are skipped. A reading is matched by ParameterId, and only the first
            // match is used. When no reading exists, a new one is created with the parameter's
            // default value and appended, so existing readings keep their entered values. readings
            // must be non-null for the Add.
            foreach (TcoParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // see if there is a reading associated with the parameter
                    var reading = readings.FirstOrDefault(r => r.ParameterId == parameter.Id);

                    // if there is no reading associated with the parameter then a new one is created
                    if (reading == null)
                    {
                        reading = new TcoParameterReading();
                        reading.SetDefaultValue(parameter);
                        readings.Add(reading);
                    }

                    // fills the property List ParameterCalculations
                    reading.IsEnabled = true;
                    // The reading has just been re-enabled; SetCalculationsAndEnabled decides
                    // afterwards which outputs to disable. It is prepared with the version's
                    // current CalculatorTypeId, Currency and UnitOfMeasure, so changing those
                    // later only affects readings at the next sync.
                    reading.PrepareReading(parameter, CalculatorTypeId, Currency, UnitOfMeasure);

                    //parameter maps to readings
                    parameterToReadingMap.Add(parameter, reading);
                }
            }
        }
        
        /// <summary>
        /// Recalculates only readings whose ParameterCalculations has entries. Every reading's
        /// ParameterCalculations must be non-null, because Any throws on null. AllReadings is a
        /// fresh list, so Calculate can change readings without disturbing the loop.
        /// </summary>
        public void RecalculateReadings()
        {
            foreach (var reading in AllReadings.Where(r =>r.ParameterCalculations.Any()))
            {
                reading.Calculate();
            }
        }

        /// <summary>
        /// Default contructor
        /// </summary>
        public TcoProjectVersionEntity()
        {
            // Every reading list starts empty, so AllReadings, sync and recalculation can run on a
            // new instance. Newtonsoft.Json uses this public parameterless constructor when one
            // exists. ContextPointIds, CmvProjectFinancialGuids and all scalar members keep their
            // default values.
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

            EroiElectricalEnergyReadings = new List<TcoParameterReading>();

            EroiProductivityChemistryReadings = new List<TcoParameterReading>();

            EroiComplianceReadings = new List<TcoParameterReading>();

            EroiQualityProductReadings = new List<TcoParameterReading>();

            EroiProductivityRawMaterialsReadings = new List<TcoParameterReading>();

        }

        /// <summary>
        /// Paramerterized constructor
        /// </summary>
        /// <param name="projectDate">Date on which the project happened</param>
        /// <param name="reportNotes">Notes added in report</param>
        /// <param name="id">Unique identifier</param>
        /// <param name="projectId">Project identifier for which tco has to be performed</param>
        /// <param name="calculatorType">Type of the TCO</param>
        /// <param name="currency">Currency in which the TCO has to be performed</param>
        /// <param name="dateCreatedUtc">TCO created time</param>
        /// <param name="publishedToCrmUtc">TCO published to Crm time</param>
        /// <param name="accountContextPointId">C-Vault context point Id for accounts</param>
        /// <param name="accountGuid">CRM Account Id</param>
        /// <param name="createdById">UserId of the user creating the project</param>
        /// <param name="state">Current state of the project </param>
        /// <param name="genericReadings">Need First and second readings in case of Generic TCO</param>
        /// <param name="currentReadings">Contains the current readings in case of Mining</param>
        /// <param name="proposedReadings">Contains the proposed readings in case of Pulp and Paper</param>
        /// <param name="savingsReadings">Conatins the additional iput parameters related to Food and beverage</param>
        /// <param name="eroiWaterReadings"></param>
        /// <param name="eroiWasteReadings"></param>
        /// <param name="eroiAssetReadings"></param>
        /// <param name="eroiEnergyReadings"></param>
        /// <param name="contextPointIds">Context Point Id for data to be stored in C-Vault</param>
        /// <param name="calculatorTypeId">Getting name of the calculator name like Generic, Mining.</param>
        /// <param name="cmvProject">CMV Project the TCO is linked to</param>
        /// <param name="cmvProjectGuid">CMV Project Id guid</param>
        /// <param name="cmvProjectFinancialsGuids">Id for CMV project financials stored in CRM</param>
        /// <param name="projectName">Name of the CMV project</param>
        /// <param name="partitionBy">List of states</param>
        /// <param name="createdBy">User name who created the project version</param>
        /// <param name="lastViewed">Last viewed by user time</param>
        /// <param name="uploadImages">Photographs that user has uploaded.</param>
        /// <param name="statusType">status of the TCO.</param>
        /// <param name="unitOfMeasure">User unit measure.</param>
        /// <param name="valueSourceReadings">Parameters in value source tab</param>
        /// <param name="summaryReadings">Parameters in executive summary</param>
        /// <param name="eroiReliabilityReadings">eroi reliability parameters</param>
        /// <param name="eroiProductivityReadings">eroi productivity parameters</param>
        /// <param name="eroiProfitabilityReadings">eroi profitability parameters</param>
        /// <param name="eroiReducedCostReadings">eroi reducedcost parameters</param>
        /// <param name="eroiElectricalEnergyReadings">eroi electricalenergy parameters</param>
        /// <param name="eroiAirQualityReadings">eroi air quality parameters</param>
        /// <param name="eroiProductivityChemistryReadings">eroi productivity chemistry parameters</param>
        /// <param name="eroiComplianceReadings">eroi compliance parameters</param>
        /// <param name="eroiQualityProductReadings">eroi quality product parameters</param>
        /// <param name="eroiProductivityRawMaterialsReadings">eroi productivity raw materials parameters</param>
        /// <param name="tableParameterReadings"></param>
        public TcoProjectVersionEntity(Guid id, Guid projectId, TcoCalculatorType calculatorType, CurrencyEntity currency,
            DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc, long accountContextPointId, Guid accountGuid,
            long createdById, int state, List<TcoParameterReading> genericReadings,
            List<TcoParameterReading> currentReadings, List<TcoParameterReading> proposedReadings,
            List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings,
            List<TcoParameterReading> eroiWasteReadings, List<long> contextPointIds,
            string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid,
            Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids, string projectName,
            string partitionBy, UserLight createdBy, DateTime? lastViewed, List<ImageDetails> uploadImages,
            DateTime? projectDate, string reportNotes, List<TcoParameterReading> eroiAssetReadings,
            List<TcoParameterReading> eroiEnergyReadings, TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure, List<TcoParameterReading> tableParameterReadings,
            List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null, 
            List<TcoParameterReading> eroiReliabilityReadings = null, List<TcoParameterReading>eroiProductivityReadings =null, 
            List<TcoParameterReading> eroiProfitabilityReadings = null, List<TcoParameterReading> eroiReducedCostReadings = null, 
            List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null,
            List<TcoParameterReading> eroiProductivityChemistryReadings = null, List<TcoParameterReading> eroiComplianceReadings = null, 
            List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null)
        {
            // Stores the given lists themselves, not copies, so the caller and this version share
            // them. Optional lists default to null, unlike in the parameterless constructor, yet
            // AllReadings, sync and recalculation need every reading list non-null.
            // SiteContextPointId, SourceDevice, SourceOS and OnTheFlyReadings are not set here.
            Id = id;
            ProjectId = projectId;
            CalculatorType = calculatorType;
            Currency = currency;
            DateCreatedUtc = dateCreatedUtc;
            PublishedToCrmUtc = publishedToCrmUtc;
            AccountContextPointId = accountContextPointId;
            AccountGuid = accountGuid;
            CreatedById = createdById;
            State = state;
            GenericReadings = genericReadings;
            CurrentReadings = currentReadings;
            ProposedReadings = proposedReadings;
            SavingsReadings = savingsReadings;
            EroiWaterReadings = eroiWaterReadings;
            EroiWasteReadings = eroiWasteReadings;
            ContextPointIds = contextPointIds;
            CalculatorTypeId = calculatorTypeId;
            CmvProject = cmvProject;
            CmvProjectGuid = cmvProjectGuid;
            CmvProjectFinancialGuids = cmvProjectFinancialsGuids;
            ProjectName = projectName;
            PartitionBy = partitionBy;
            CreatedBy = createdBy;
            LastViewed = lastViewed;
            UploadImages = uploadImages;
            ProjectDate = projectDate;
            ReportNotes = reportNotes;
            EroiAssetReadings = eroiAssetReadings;
            EroiEnergyReadings = eroiEnergyReadings;
            StatusType = statusType;
            UnitOfMeasure = unitOfMeasure;
            TableParameterReadings = tableParameterReadings;
            ValueSourceReadings = valueSourceReadings;
            ExecutiveSummaryReadings = summaryReadings;
            EroiProductivityReadings = eroiProductivityReadings;
            EroiReliabilityReadings = eroiReliabilityReadings;
            EroiProfitabilityReadings = eroiProfitabilityReadings;
            EroiReducedCostReadings = eroiReducedCostReadings;
            EroiAirQualityReadings = eroiAirQualityReadings;
            EroiElectricalEnergyReadings = eroiElectricalEnergyReadings;
            EroiProductivityChemistryReadings = eroiProductivityChemistryReadings;
            EroiComplianceReadings = eroiComplianceReadings;
            EroiQualityProductReadings = eroiQualityProductReadings;
            EroiProductivityRawMaterialsReadings = eroiProductivityRawMaterialsReadings;
        }

        /// <summary>
        /// Paramerterized constructor
        /// </summary>
        /// <param name="projectDate">Date on which the project happened</param>
        /// <param name="reportNotes">Notes added in report</param>
        /// <param name="id">Unique identifier</param>
        /// <param name="projectId">Project identifier for which tco has to be performed</param>
        /// <param name="calculatorType">Type of the TCO</param>
        /// <param name="currency">Currency in which the TCO has to be performed</param>
        /// <param name="dateCreatedUtc">TCO created time</param>
        /// <param name="publishedToCrmUtc">TCO published to Crm time</param>
        /// <param name="accountContextPointId">C-Vault context point Id for accounts</param>
        /// <param name="siteContextPointId">C-Vault context point Id for sites</param>
        /// <param name="accountGuid">CRM Account Id</param>
        /// <param name="createdById">UserId of the user creating the project</param>
        /// <param name="state">Current state of the project </param>
        /// <param name="genericReadings">Need First and second readings in case of Generic TCO</param>
        /// <param name="currentReadings">Contains the current readings in case of Mining</param>
        /// <param name="proposedReadings">Contains the proposed readings in case of Pulp and Paper</param>
        /// <param name="savingsReadings">Conatins the additional iput parameters related to Food and beverage</param>
        /// <param name="eroiWaterReadings"></param>
        /// <param name="eroiWasteReadings"></param>
        /// <param name="eroiAssetReadings"></param>
        /// <param name="eroiEnergyReadings"></param>
        /// <param name="contextPointIds">Context Point Id for data to be stored in C-Vault</param>
        /// <param name="calculatorTypeId">Getting name of the calculator name like Generic, Mining.</param>
        /// <param name="cmvProject">CMV Project the TCO is linked to</param>
        /// <param name="cmvProjectGuid">CMV Project Id guid</param>
        /// <param name="cmvProjectFinancialsGuids">Id for CMV project financials stored in CRM</param>
        /// <param name="projectName">Name of the CMV project</param>
        /// <param name="partitionBy">List of states</param>
        /// <param name="createdBy">User name who created the project version</param>
        /// <param name="lastViewed">Last viewed by user time</param>
        /// <param name="uploadImages">Photographs that user has uploaded.</param>
        /// <param name="statusType">status of the TCO.</param>
        /// <param name="unitOfMeasure">User unit measure.</param>
        /// <param name="valueSourceReadings">Parameters in value source tab</param>
        /// <param name="summaryReadings">Parameters in executive summary</param>
        /// <param name="eroiReliabilityReadings">eroi reliability parameters</param>
        /// <param name="eroiProductivityReadings">eroi productivity parameters</param>
        /// <param name="eroiProfitabilityReadings">eroi profitability parameters</param>
        /// <param name="eroiReducedCostReadings">eroi reducedcost parameters</param>
        /// <param name="eroiElectricalEnergyReadings">eroi electricalenergy parameters</param>
        /// <param name="eroiAirQualityReadings">eroi air quality parameters</param>
        /// <param name="eroiProductivityChemistryReadings">eroi productivity chemistry parameters</param>
        /// <param name="eroiComplianceReadings">eroi compliance parameters</param>
        /// <param name="eroiQualityProductReadings">eroi quality product parameters</param>
        /// <param name="eroiProductivityRawMaterialsReadings">eroi productivity raw materials parameters</param>
        /// <param name="tableParameterReadings"></param>
        public TcoProjectVersionEntity(Guid id, Guid projectId, TcoCalculatorType calculatorType,
            CurrencyEntity currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc,
            long accountContextPointId, long siteContextPointId, Guid accountGuid, long createdById, int state,
            List<TcoParameterReading> genericReadings,
            List<TcoParameterReading> currentReadings, List<TcoParameterReading> proposedReadings,
            List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings,
            List<TcoParameterReading> eroiWasteReadings, List<long> contextPointIds,
            string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid,
            Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids, string projectName, string partitionBy,
            UserLight createdBy, DateTime? lastViewed, List<ImageDetails> uploadImages, DateTime? projectDate,
            string reportNotes, List<TcoParameterReading> eroiAssetReadings, List<TcoParameterReading> eroiEnergyReadings, TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure, List<TcoParameterReading> tableParameterReadings,
            List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null, List<TcoParameterReading> eroiReliabilityReadings = null,
            List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null, List<TcoParameterReading> eroiReducedCostReadings = null, 
            List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null, List<TcoParameterReading> eroiProductivityChemistryReadings = null,
            List<TcoParameterReading> eroiComplianceReadings = null, List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null)
        {
            // Same as the overload above, with SiteContextPointId added. SourceDevice, SourceOS
            // and OnTheFlyReadings are not set, and the given lists are shared with the caller.
            Id = id;
            ProjectId = projectId;
            CalculatorType = calculatorType;
            Currency = currency;
            DateCreatedUtc = dateCreatedUtc;
            PublishedToCrmUtc = publishedToCrmUtc;
            AccountContextPointId = accountContextPointId;
            SiteContextPointId = siteContextPointId;
            AccountGuid = accountGuid;
            CreatedById = createdById;
            State = state;
            GenericReadings = genericReadings;
            CurrentReadings = currentReadings;
            ProposedReadings = proposedReadings;
            SavingsReadings = savingsReadings;
            EroiWaterReadings = eroiWaterReadings;
            EroiWasteReadings = eroiWasteReadings;
            ContextPointIds = contextPointIds;
            CalculatorTypeId = calculatorTypeId;
            CmvProject = cmvProject;
            CmvProjectGuid = cmvProjectGuid;
            CmvProjectFinancialGuids = cmvProjectFinancialsGuids;
            ProjectName = projectName;
            PartitionBy = partitionBy;
            CreatedBy = createdBy;
            LastViewed = lastViewed;
            UploadImages = uploadImages;
            ProjectDate = projectDate;
            ReportNotes = reportNotes;
            EroiAssetReadings = eroiAssetReadings;
            EroiEnergyReadings = eroiEnergyReadings;
            StatusType = statusType;
            UnitOfMeasure = unitOfMeasure;
            TableParameterReadings = tableParameterReadings;
            ValueSourceReadings = valueSourceReadings;
            ExecutiveSummaryReadings = summaryReadings;
            EroiProductivityReadings = eroiProductivityReadings;
            EroiReliabilityReadings = eroiReliabilityReadings;
            EroiProfitabilityReadings = eroiProfitabilityReadings;
            EroiReducedCostReadings = eroiReducedCostReadings;
            EroiAirQualityReadings = eroiAirQualityReadings;
            EroiElectricalEnergyReadings = eroiElectricalEnergyReadings;
            EroiProductivityChemistryReadings = eroiProductivityChemistryReadings;
            EroiComplianceReadings = eroiComplianceReadings;
            EroiQualityProductReadings = eroiQualityProductReadings;
            EroiProductivityRawMaterialsReadings = eroiProductivityRawMaterialsReadings;
        }

        /// <summary>
        /// Paramerterized constructor
        /// </summary>
        /// <param name="projectDate">Date on which the project happened</param>
        /// <param name="reportNotes">Notes added in report</param>
        /// <param name="id">Unique identifier</param>
        /// <param name="projectId">Project identifier for which tco has to be performed</param>
        /// <param name="calculatorType">Type of the TCO</param>
        /// <param name="currency">Currency in which the TCO has to be performed</param>
        /// <param name="dateCreatedUtc">TCO created time</param>
        /// <param name="publishedToCrmUtc">TCO published to Crm time</param>
        /// <param name="accountContextPointId">C-Vault context point Id for accounts</param>
        /// <param name="siteContextPointId">C-Vault context point Id for sites</param>
        /// <param name="accountGuid">CRM Account Id</param>
        /// <param name="createdById">UserId of the user creating the project</param>
        /// <param name="state">Current state of the project </param>
        /// <param name="genericReadings">Need First and second readings in case of Generic TCO</param>
        /// <param name="currentReadings">Contains the current readings in case of Mining</param>
        /// <param name="proposedReadings">Contains the proposed readings in case of Pulp and Paper</param>
        /// <param name="savingsReadings">Conatins the additional iput parameters related to Food and beverage</param>
        /// <param name="eroiWaterReadings"></param>
        /// <param name="eroiWasteReadings"></param>
        /// <param name="eroiAssetReadings"></param>
        /// <param name="eroiEnergyReadings"></param>
        /// <param name="contextPointIds">Context Point Id for data to be stored in C-Vault</param>
        /// <param name="calculatorTypeId">Getting name of the calculator name like Generic, Mining.</param>
        /// <param name="cmvProject">CMV Project the TCO is linked to</param>
        /// <param name="cmvProjectGuid">CMV Project Id guid</param>
        /// <param name="cmvProjectFinancialsGuids">Id for CMV project financials stored in CRM</param>
        /// <param name="projectName">Name of the CMV project</param>
        /// <param name="partitionBy">List of states</param>
        /// <param name="createdBy">User name who created the project version</param>
        /// <param name="lastViewed">Last viewed by user time</param>
        /// <param name="uploadImages">Photographs that user has uploaded.</param>
        /// <param name="statusType">status of the TCO.</param>
        /// <param name="unitOfMeasure">User unit measure.</param>
        /// <param name="sourceDevice">Source device of TCO Project</param>
        /// <param name="sourceOS">Source OS of TCO Project</param>
        /// <param name="valueSourceReadings">Parameters in value source tab</param>
        /// <param name="summaryReadings">Parameters in executive summary</param>
        /// <param name="eroiReliabilityReadings">eroi reliability parameters</param>
        /// <param name="eroiProductivityReadings">eroi productivity parameters</param>
        /// <param name="eroiProfitabilityReadings">eroi profitability parameters</param>
        /// <param name="eroiReducedCostReadings">eroi reducedcost parameters</param>
        /// <param name="eroiElectricalEnergyReadings">eroi electricalenergy parameters</param>
        /// <param name="eroiAirQualityReadings">eroi air quality parameters</param>
        /// <param name="eroiProductivityChemistryReadings">eroi productivity chemistry parameters</param>
        /// <param name="eroiComplianceReadings">eroi compliance parameters</param>
        /// <param name="eroiQualityProductReadings">eroi quality product parameters</param>
        /// <param name="eroiProductivityRawMaterialsReadings">eroi productivity raw materials parameters</param>
        /// <param name="tableParameterReadings"></param>
        public TcoProjectVersionEntity(Guid id, Guid projectId, TcoCalculatorType calculatorType,
            CurrencyEntity currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc,
            long accountContextPointId, long siteContextPointId, Guid accountGuid, long createdById, int state,
            List<TcoParameterReading> genericReadings,
            List<TcoParameterReading> currentReadings, List<TcoParameterReading> proposedReadings,
            List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings,
            List<TcoParameterReading> eroiWasteReadings, List<long> contextPointIds,
            string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid,
            Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids, string projectName, string partitionBy,
            UserLight createdBy, DateTime? lastViewed, List<ImageDetails> uploadImages, DateTime? projectDate,
            string reportNotes, List<TcoParameterReading> eroiAssetReadings, List<TcoParameterReading> eroiEnergyReadings, TcoStatusType statusType, UnitsOfMeasureType unitOfMeasure,
            string sourceDevice, SourceOSType sourceOS, List<TcoParameterReading> tableParameterReadings,
            List<TcoParameterReading> valueSourceReadings =null, List<TcoParameterReading> summaryReadings = null, List<TcoParameterReading> eroiReliabilityReadings = null,
            List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null, List<TcoParameterReading> eroiReducedCostReadings = null, 
            List<TcoParameterReading> eroiAirQualityReadings = null, List<TcoParameterReading> eroiElectricalEnergyReadings = null, List<TcoParameterReading> eroiProductivityChemistryReadings = null,
            List<TcoParameterReading> eroiComplianceReadings = null, List<TcoParameterReading> eroiQualityProductReadings = null, List<TcoParameterReading> eroiProductivityRawMaterialsReadings = null)
        {
            // Fullest overload, which also sets SourceDevice and SourceOS. OnTheFlyReadings is not
            // set, and optional reading lists default to null.
            Id = id;
            ProjectId = projectId;
            CalculatorType = calculatorType;
            Currency = currency;
            DateCreatedUtc = dateCreatedUtc;
            PublishedToCrmUtc = publishedToCrmUtc;
            AccountContextPointId = accountContextPointId;
            SiteContextPointId = siteContextPointId;
            AccountGuid = accountGuid;
            CreatedById = createdById;
            State = state;
            GenericReadings = genericReadings;
            CurrentReadings = currentReadings;
            ProposedReadings = proposedReadings;
            SavingsReadings = savingsReadings;
            EroiWaterReadings = eroiWaterReadings;
            EroiWasteReadings = eroiWasteReadings;
            ContextPointIds = contextPointIds;
            CalculatorTypeId = calculatorTypeId;
            CmvProject = cmvProject;
            CmvProjectGuid = cmvProjectGuid;
            CmvProjectFinancialGuids = cmvProjectFinancialsGuids;
            ProjectName = projectName;
            PartitionBy = partitionBy;
            CreatedBy = createdBy;
            LastViewed = lastViewed;
            UploadImages = uploadImages;
            ProjectDate = projectDate;
            ReportNotes = reportNotes;
            EroiAssetReadings = eroiAssetReadings;
            EroiEnergyReadings = eroiEnergyReadings;
            StatusType = statusType;
            UnitOfMeasure = unitOfMeasure;
            SourceDevice = sourceDevice;
            SourceOS = sourceOS;
            TableParameterReadings = tableParameterReadings;
            ValueSourceReadings = valueSourceReadings;
            ExecutiveSummaryReadings = summaryReadings;
            EroiProductivityReadings = eroiProductivityReadings;
            EroiReliabilityReadings = eroiReliabilityReadings;
            EroiProfitabilityReadings = eroiProfitabilityReadings;
            EroiReducedCostReadings = eroiReducedCostReadings;
            EroiAirQualityReadings = eroiAirQualityReadings;
            EroiElectricalEnergyReadings = eroiElectricalEnergyReadings;
            EroiProductivityChemistryReadings = eroiProductivityChemistryReadings;
            EroiComplianceReadings = eroiComplianceReadings;
            EroiQualityProductReadings = eroiQualityProductReadings;
            EroiProductivityRawMaterialsReadings = eroiProductivityRawMaterialsReadings;
        }

        /// <summary>
        /// Constructor for Tco Project version grid
        /// </summary>
        /// <param name="projectId"></param>
        public TcoProjectVersionEntity(Guid projectId , long accountContextPointId)
        {
            // Only ProjectId and AccountContextPointId are set, and every list except
            // OnTheFlyReadings stays null. An instance from here cannot be used with AllReadings,
            // sync or recalculation until its lists are assigned.
            ProjectId = projectId;
            AccountContextPointId = accountContextPointId;
        }


        public void Validate()
        {
            
        }
    }
}
