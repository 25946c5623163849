/*
 * Holds one project version as separate lists of parameter readings per section, along with
 * project, facility, currency and report details, and raises PropertyChanged whenever a property
 * is given a different value. SyncProjectVersionWithSetup walks each section of a Setup and finds
 * or creates the reading for every parameter in the matching list. It records each
 * parameter-reading pair in one shared map, then hands that map to SetCalculationsAndEnabled,
 * which attaches calculations to readings and switches output readings on or off. AllReadings
 * joins every list into one sequence that the calculation step and RecalculateReadings search, so
 * every list must be non-null. SwapTableParameterReadingRow compacts table rows by moving values
 * up over blank rows, while Clone, Copy and IsEqualTo all go through a Json.NET round trip, so
 * JsonIgnore members are neither copied nor compared.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Base.Crm;
    using Base.Tco;
    using Crm;
    using DimensionalUnit;
    using Hierarchy;
    using Newtonsoft.Json;
    using CybeDor.Azure.Core.Library.Base.Core.Community;
    using CybeDor.Azure.Core.Library.Model.Contextualization;
    using CybeDor.Azure.Core.Library.Model.Core.Community;
    using Entity.Tco;

    /// <summary>
    /// Change notification compares with !=, which for the list and dictionary properties is
    /// reference equality: replacing a list raises PropertyChanged, but adding to or editing an
    /// existing list, as SyncParametersToReadings and MoveReadingValues do, raises nothing.
    /// </summary>
    public class ProjectVersion : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name; the null-conditional call makes it
        /// a no-op when nothing has subscribed, as during construction and on the fresh object
        /// Clone returns.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Serialised under the JSON name id instead of the property name; Copy gives the copy a
        /// new Guid here.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id
        {
            get { return this.mId; }
            set
            {
                if (this.mId != value)
                {
                    this.mId = value;
                    this.OnPropertyChanged(nameof(this.Id));
                }
            }
        }

        /// <summary>
        /// Copy also replaces this with a new Guid, so a copy does not keep its source's ProjectId.
        /// </summary>
        public Guid ProjectId
        {
            get { return this.mProjectId; }
            set
            {
                if (this.mProjectId != value)
                {
                    this.mProjectId = value;
                    this.OnPropertyChanged(nameof(this.ProjectId));
                }
            }
        }

        /// <summary>
        /// Backing fields for the notifying properties; outside the accessors this class goes only
        /// through the properties, so every assignment passes the change check.
        /// </summary>
        private List<TcoParameterReading> mExecutiveSummaryReadings;
        private Guid mId;
        private Guid mProjectId;
        private CalculatorType mCalculatorType;
        private Currency mCurrency;
        private DateTime? mDateCreatedUtc;
        private DateTime? mPublishedToCrmUtc;
        private DisplayFacility mFacility;
        private int mCreatedById;
        private int mFacilityId;
        private int mState;
        private List<TcoParameterReading> mGenericReadings;
        private List<TcoParameterReading> mTableParameterReadings;
        private UnitsofMeasureSystem mUnitOfMeasure;
        private List<TcoParameterReading> mCurrentReadings;
        private List<TcoParameterReading> mProposedReadings;
        private List<TcoParameterReading> mSavingsReadings;
        private List<TcoParameterReading> mEroiWaterReadings;
        private List<TcoParameterReading> mEroiWasteReadings;
        private List<TcoParameterReading> mEroiAssetReadings;
        private List<TcoParameterReading> mEroiEnergyReadings;
        private List<TcoParameterReading> mEroiAirQualityReadings;
        private List<TcoParameterReading> mValueSourceReadings;
        private List<TcoParameterReading> mEroiReliabilityReadings;
        private List<TcoParameterReading> mEroiProductivityReadings;
        private List<TcoParameterReading> mOnTheFlyReadings;
        private List<ContextPoint> mContextPoints;
        private List<int> mContextPointIds;
        private string mCalculatorTypeId;
        private CmvProject mCmvProject;
        private Guid mCmvProjectGuid;
        private Dictionary<CmvProjectFinancialType, Guid> mCmvProjectFinancialGuids;
        private string mProjectName;
        private string mPartitionBy;
        private User mCreatedBy;
        private DateTime? mLastViewed;
        private DateTime? mProjectDate;
        private List<ImageDetails> mUploadImages;
        private string mReportNotes;
        private StatusType mStatusType;
        private List<TcoParameterReading> mEroiProfitabilityReadings;
        private List<TcoParameterReading> mEroiReducedCostReadings;

        public CalculatorType CalculatorType
        {
            get => this.mCalculatorType;
            set
            {
                if (this.mCalculatorType != value)
                {
                    this.mCalculatorType = value;
                    this.OnPropertyChanged(nameof(this.CalculatorType));

                }
            }
        }

        /// <summary>
        /// Passed, with UnitOfMeasure and CalculatorTypeId, to each reading's PrepareReading during
        /// a sync; changing it afterwards does not touch readings already prepared until
        /// SyncProjectVersionWithSetup runs again.
        /// </summary>
        public Currency Currency
        {
            get => this.mCurrency;
            set
            {
                if (this.mCurrency != value)
                {
                    this.mCurrency = value;
                    this.OnPropertyChanged(nameof(this.Currency));

                }
            }
        }

        /// <summary>
        /// Copy overwrites this with the current UTC time on the copy.
        /// </summary>
        public DateTime? DateCreatedUtc
        {
            get => this.mDateCreatedUtc;
            set
            {
                if (this.mDateCreatedUtc != value)
                {
                    this.mDateCreatedUtc = value;
                    this.OnPropertyChanged(nameof(this.DateCreatedUtc));

                }
            }
        }

        /// <summary>
        /// Copy keeps this value from the source, unlike DateCreatedUtc and LastViewed, which it
        /// resets.
        /// </summary>
        public DateTime? PublishedToCrmUtc
        {
            get => this.mPublishedToCrmUtc;
            set
            {
                if (this.mPublishedToCrmUtc != value)
                {
                    this.mPublishedToCrmUtc = value;
                    this.OnPropertyChanged(nameof(this.PublishedToCrmUtc));

                }
            }
        }

        /// <summary>
        /// Stored separately from FacilityId; nothing in this class keeps the two in step.
        /// </summary>
        public DisplayFacility Facility
        {
            get => this.mFacility;
            set
            {
                if (this.mFacility != value)
                {
                    this.mFacility = value;
                    this.OnPropertyChanged(nameof(this.Facility));

                }
            }
        }

        public int CreatedById
        {
            get => this.mCreatedById;
            set
            {
                if (this.mCreatedById != value)
                {
                    this.mCreatedById = value;
                    this.OnPropertyChanged(nameof(this.CreatedById));

                }
            }
        }

        public int FacilityId
        {
            get => this.mFacilityId;
            set
            {
                if (this.mFacilityId != value)
                {
                    this.mFacilityId = value;
                    this.OnPropertyChanged(nameof(this.FacilityId));

                }
            }
        }

        public int State
        {
            get => this.mState;
            set
            {
                if (this.mState != value)
                {
                    this.mState = value;
                    this.OnPropertyChanged(nameof(this.State));

                }
            }
        }

        /// <summary>
        /// Filled from setup.Generic and placed first in AllReadings, so a reading here wins
        /// FirstOrDefault lookups by ParameterId over one with the same id in a later list.
        /// </summary>
        public List<TcoParameterReading> GenericReadings
        {
            get => this.mGenericReadings;
            set
            {
                if (this.mGenericReadings != value)
                {
                    this.mGenericReadings = value;
                    this.OnPropertyChanged(nameof(this.GenericReadings));

                }
            }
        }

        /// <summary>
        /// Filled from both the expanded and collapsed parameters of every table row;
        /// SwapTableParameterReadingRow treats the text after the last underscore of each
        /// ParameterId as the row number.
        /// </summary>
        public List<TcoParameterReading> TableParameterReadings
        {
            get => this.mTableParameterReadings;
            set
            {
                if (this.mTableParameterReadings != value)
                {
                    this.mTableParameterReadings = value;
                    this.OnPropertyChanged(nameof(this.TableParameterReadings));

                }
            }
        }

        /// <summary>
        /// Closes gaps in the table: rows 1 to 16 are scanned in order, and each row holding a
        /// value is moved up to start right after the rows already kept, leaving blank rows at the
        /// end. Only values move; the readings and their ParameterIds stay where they are. Example
        /// with two readings per row, rows 1 and 3 filled and row 2 blank: row 3's values land in
        /// row 2's readings and row 3 ends up blank.
        /// </summary>
        public void SwapTableParameterReadingRow()
        {
            // Sorting by suffix length, then by suffix text, puts numeric suffixes in numeric
            // order, 1, 2, 10 rather than 1, 10, 2, so list positions follow row order. OrderBy
            // and ThenBy are stable, so readings within a row keep their existing order, which
            // decides the target reading each value is copied onto. Assigning the sorted list
            // replaces the reference and raises PropertyChanged.
            this.TableParameterReadings = this.TableParameterReadings.OrderBy(s => s.ParameterId.Split('_').Last().Length)
              .ThenBy(s => s.ParameterId.Split('_').Last()).ToList();

            // finalTablePosition is the list index where the next kept row starts, that is, the
            // number of readings in filled rows seen so far; blankRow becomes non-zero at the
            // first empty row and is never reset to zero.
            var finalTablePosition = 0;
            var blankRow = 0;
            // Only suffixes 1 to 16 are visited; readings with any other suffix are neither moved
            // nor counted.
            for (var i = 1; i <= 16; i++)
            {
                // Matches the suffix text exactly, so a suffix such as 01 is not taken as row 1.
                var tableRowReadings = this.TableParameterReadings.Where(x => x.ParameterId.Split('_').Last().Equals(i.ToString())).ToList();
                // A row counts as filled when any of its readings has a numeric value or a
                // non-null string; a row with no readings at all counts as blank.
                if ((tableRowReadings.Any(x => x.NumericValue.HasValue || x.StringValue != null)))
                {
                    // Before any blank row, filled rows are already in place and left alone; after
                    // one, every filled row is moved, and MoveReadingValues copes with a target
                    // that is the row itself.
                    if (blankRow != 0)
                    {
                        this.MoveReadingValues(tableRowReadings, finalTablePosition);
                    }

                    // Advances by the row's reading count, so positions line up with whole rows
                    // only when rows hold the same number of readings. Trace: row 1 has 3 readings
                    // and a value, row 2 is blank, row 3 has a value; the position is 3 after row
                    // 1, stays 3 through row 2, row 3's values go to indices 3 to 5, and the
                    // position becomes 6.
                    finalTablePosition = finalTablePosition + tableRowReadings.Count;
                }
                else
                {
                    // Only the latest blank row number is kept, and only its being non-zero is
                    // ever checked.
                    blankRow = i;
                }
            }
        }

        /// <summary>
        /// Copies NumericValue and StringValue from each reading of a row onto consecutive readings
        /// of TableParameterReadings starting at position, then clears the source's two values. The
        /// reference check stops a reading that is its own target from being wiped right after
        /// receiving its own values. No other property moves, so each ParameterId stays with its
        /// reading.
        /// </summary>
        private void MoveReadingValues(List<TcoParameterReading> tableRowReadings, int position)
        {
            foreach (var reading in tableRowReadings)
            {
                this.TableParameterReadings[position].NumericValue = reading.NumericValue;
                this.TableParameterReadings[position].StringValue = reading.StringValue;
                if (!ReferenceEquals(this.TableParameterReadings[position], reading))
                {
                    reading.NumericValue = null;
                    reading.StringValue = null;
                }

                position++;
            }
        }

        public UnitsofMeasureSystem UnitOfMeasure
        {
            get => this.mUnitOfMeasure;
            set
            {
                if (this.mUnitOfMeasure != value)
                {
                    this.mUnitOfMeasure = value;
                    this.OnPropertyChanged(nameof(this.UnitOfMeasure));

                }
            }
        }

        /// <summary>
        /// Filled from setup.Current; like every section list, a sync looks for existing readings
        /// by ParameterId inside this one list only, never in the others.
        /// </summary>
        public List<TcoParameterReading> CurrentReadings
        {
            get => this.mCurrentReadings;
            set
            {
                if (this.mCurrentReadings != value)
                {
                    this.mCurrentReadings = value;
                    this.OnPropertyChanged(nameof(this.CurrentReadings));

                }
            }
        }

        public List<TcoParameterReading> ProposedReadings
        {
            get => this.mProposedReadings;
            set
            {
                if (this.mProposedReadings != value)
                {
                    this.mProposedReadings = value;
                    this.OnPropertyChanged(nameof(this.ProposedReadings));

                }
            }
        }

        public List<TcoParameterReading> SavingsReadings
        {
            get => this.mSavingsReadings;
            set
            {
                if (this.mSavingsReadings != value)
                {
                    this.mSavingsReadings = value;
                    this.OnPropertyChanged(nameof(this.SavingsReadings));

                }
            }
        }

        /// <summary>
        /// Filled from tiles of type eROISavedWater; the other Eroi lists are filled the same way
        /// from their own tile types.
        /// </summary>
        public List<TcoParameterReading> EroiWaterReadings
        {
            get => this.mEroiWaterReadings;
            set
            {
                if (this.mEroiWaterReadings != value)
                {
                    this.mEroiWaterReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiWaterReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiWasteReadings
        {
            get => this.mEroiWasteReadings;
            set
            {
                if (this.mEroiWasteReadings != value)
                {
                    this.mEroiWasteReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiWasteReadings));
                }
            }
        }

        public List<TcoParameterReading> EroiAssetReadings
        {
            get => this.mEroiAssetReadings;
            set
            {
                if (this.mEroiAssetReadings != value)
                {
                    this.mEroiAssetReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiAssetReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiEnergyReadings
        {
            get => this.mEroiEnergyReadings;
            set
            {
                if (this.mEroiEnergyReadings != value)
                {
                    this.mEroiEnergyReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiEnergyReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiAirQualityReadings
        {
            get => this.mEroiAirQualityReadings;
            set
            {
                if (this.mEroiAirQualityReadings != value)
                {
                    this.mEroiAirQualityReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiAirQualityReadings));

                }
            }
        }

        public List<TcoParameterReading> ValueSourceReadings
        {
            get => this.mValueSourceReadings;
            set
            {
                if (this.mValueSourceReadings != value)
                {
                    this.mValueSourceReadings = value;
                    this.OnPropertyChanged(nameof(this.ValueSourceReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiReliabilityReadings
        {
            get => this.mEroiReliabilityReadings;
            set
            {
                if (this.mEroiReliabilityReadings != value)
                {
                    this.mEroiReliabilityReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiReliabilityReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiProductivityReadings
        {
            get => this.mEroiProductivityReadings;
            set
            {
                if (this.mEroiProductivityReadings != value)
                {
                    this.mEroiProductivityReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiProductivityReadings));

                }
            }
        }

        /// <summary>
        /// Filled from setup.Summary; the full constructor takes it as summaryReadings.
        /// </summary>
        public List<TcoParameterReading> ExecutiveSummaryReadings
        {
            get => this.mExecutiveSummaryReadings;
            set
            {
                if (this.mExecutiveSummaryReadings != value)
                {
                    this.mExecutiveSummaryReadings = value;
                    this.OnPropertyChanged(nameof(this.ExecutiveSummaryReadings));

                }
            }
        }

        /// <summary>
        /// JsonIgnore keeps this out of serialised output, so Clone and Copy return it as the empty
        /// list the parameterless constructor creates, and IsEqualTo never compares it. It is
        /// filled from setup.Charts during a sync and still takes part in AllReadings and the
        /// calculations.
        /// </summary>
        [JsonIgnore]
        public List<TcoParameterReading> OnTheFlyReadings
        {
            get => this.mOnTheFlyReadings;
            set
            {
                if (this.mOnTheFlyReadings != value)
                {
                    this.mOnTheFlyReadings = value;
                    this.OnPropertyChanged(nameof(this.OnTheFlyReadings));

                }
            }
        }

        public List<ContextPoint> ContextPoints
        {
            get => this.mContextPoints;
            set
            {
                if (this.mContextPoints != value)
                {
                    this.mContextPoints = value;
                    this.OnPropertyChanged(nameof(this.ContextPoints));

                }
            }
        }

        public List<int> ContextPointIds
        {
            get => this.mContextPointIds;
            set
            {
                if (this.mContextPointIds != value)
                {
                    this.mContextPointIds = value;
                    this.OnPropertyChanged(nameof(this.ContextPointIds));

                }
            }
        }

        /// <summary>
        /// This string, not the CalculatorType property, is what SyncParametersToReadings passes to
        /// each reading's PrepareReading.
        /// </summary>
        public string CalculatorTypeId
        {
            get => this.mCalculatorTypeId;
            set
            {
                if (this.mCalculatorTypeId != value)
                {
                    this.mCalculatorTypeId = value;
                    this.OnPropertyChanged(nameof(this.CalculatorTypeId));

                }
            }
        }

        public CmvProject CmvProject
        {
            get => this.mCmvProject;
            set
            {
                if (this.mCmvProject != value)
                {
                    this.mCmvProject = value;
                    this.OnPropertyChanged(nameof(this.CmvProject));
                }
            }
        }

        public Guid CmvProjectGuid
        {
            get => this.mCmvProjectGuid;
            set
            {
                if (this.mCmvProjectGuid != value)
                {
                    this.mCmvProjectGuid = value;
                    this.OnPropertyChanged(nameof(this.CmvProjectGuid));

                }
            }
        }

        public Dictionary<CmvProjectFinancialType, Guid> CmvProjectFinancialGuids
        {
            get => this.mCmvProjectFinancialGuids;
            set
            {
                if (this.mCmvProjectFinancialGuids != value)
                {
                    this.mCmvProjectFinancialGuids = value;
                    this.OnPropertyChanged(nameof(this.CmvProjectFinancialGuids));

                }
            }
        }

        /// <summary>
        /// Copy appends _copy to this, so a null name gives a copy named just _copy.
        /// </summary>
        public string ProjectName
        {
            get => this.mProjectName;
            set
            {
                if (this.mProjectName != value)
                {
                    this.mProjectName = value;
                    this.OnPropertyChanged(nameof(this.ProjectName));

                }
            }
        }

        public string PartitionBy
        {
            get => this.mPartitionBy;
            set
            {
                if (this.mPartitionBy != value)
                {
                    this.mPartitionBy = value;
                    this.OnPropertyChanged(nameof(this.PartitionBy));

                }
            }
        }

        /// <summary>
        /// Held alongside CreatedById; neither setter updates the other.
        /// </summary>
        public User CreatedBy
        {
            get => this.mCreatedBy;
            set
            {
                if (this.mCreatedBy != value)
                {
                    this.mCreatedBy = value;
                    this.OnPropertyChanged(nameof(this.CreatedBy));

                }
            }
        }

        public DateTime? LastViewed
        {
            get => this.mLastViewed;
            set
            {
                if (this.mLastViewed != value)
                {
                    this.mLastViewed = value;
                    this.OnPropertyChanged(nameof(this.LastViewed));

                }
            }
        }

        public DateTime? ProjectDate
        {
            get => this.mProjectDate;
            set
            {
                if (this.mProjectDate != value)
                {
                    this.mProjectDate = value;
                    this.OnPropertyChanged(nameof(this.ProjectDate));

                }
            }
        }

        public List<ImageDetails> UploadImages
        {
            get => this.mUploadImages;
            set
            {
                if (this.mUploadImages != value)
                {
                    this.mUploadImages = value;
                    this.OnPropertyChanged(nameof(this.UploadImages));

                }
            }
        }

        public string ReportNotes
        {
            get => this.mReportNotes;
            set
            {
                if (this.mReportNotes != value)
                {
                    this.mReportNotes = value;
                    this.OnPropertyChanged(nameof(this.ReportNotes));

                }
            }
        }

        public StatusType StatusType
        {
            get => this.mStatusType;
            set
            {
                if (this.mStatusType != value)
                {
                    this.mStatusType = value;
                    this.OnPropertyChanged(nameof(this.StatusType));

                }
            }
        }

        public List<TcoParameterReading> EroiProfitabilityReadings
        {
            get => this.mEroiProfitabilityReadings;
            set
            {
                if (this.mEroiProfitabilityReadings != value)
                {
                    this.mEroiProfitabilityReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiProfitabilityReadings));

                }
            }
        }

        public List<TcoParameterReading> EroiReducedCostReadings
        {
            get => this.mEroiReducedCostReadings;
            set
            {
                if (this.mEroiReducedCostReadings != value)
                {
                    this.mEroiReducedCostReadings = value;
                    this.OnPropertyChanged(nameof(this.EroiReducedCostReadings));

                }
            }
        }


        /// <summary>
        /// Each read builds a new list: GenericReadings first, then the other sections in the order
        /// written, TableParameterReadings last. Union drops items equal under
        /// TcoParameterReading's equality, keeping the first occurrence, and throws if any list is
        /// null. The items are the same objects held in the section lists, so changing one shows in
        /// its section list, while adding to the returned list does not.
        /// </summary>
        [JsonIgnore]
        public List<TcoParameterReading> AllReadings
        {
            get
            {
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
                    .Union(TableParameterReadings)
                    .ToList();
            }
        }

        /// <summary>
        /// Runs after every section has been synced, using the map built then; does nothing when
        /// ParameterCalculations is null. For each calculation it attaches the calculation to the
        /// readings involved and then, unless it is a unit conversion, decides whether each output
        /// reading stays enabled. Calculations are handled in setup order, so a later one can
        /// override an IsEnabled an earlier one set.
        /// </summary>
        private void SetCalculationsAndEnabled(Setup setup, Dictionary<TcoParameter, TcoParameterReading> parameterToReadingMap)
        {
            if (setup.ParameterCalculations != null)
            {
                foreach (var calculation in setup.ParameterCalculations)
                {
                    // Gathers the calculation's input and output ids that have a reading in the
                    // map, pairing each id with the reading of the first map key with that Id;
                    // Union removes an id listed as both input and output, so ToDictionary below
                    // never sees the same key twice.
                    var inputAndOutput = calculation.InputParameters
                        .Union(calculation.OutputParameters)
                            .Where(i => parameterToReadingMap.Keys.Any(key => key.Id == i))
                            .Select(k => new KeyValuePair<string, TcoParameterReading>(k, parameterToReadingMap.FirstOrDefault(map => map.Key.Id == k).Value));

                    var inputAndOutputDictionary = inputAndOutput.ToDictionary(pair => pair.Key, pair => pair.Value);

                    // Every input id must have been synced into the map, or the indexer throws
                    // KeyNotFoundException; each input reading is passed the calculation and the
                    // whole id-to-reading dictionary.
                    foreach (var param in calculation.InputParameters)
                    {
                        inputAndOutputDictionary[param].UpdateCalculationsAndReadings(calculation, inputAndOutputDictionary);
                    }

                    // A calculation with no inputs is given to its first output reading instead;
                    // one with neither inputs nor outputs is given to no reading.
                    if (calculation.InputParameters.Count == 0 && calculation.OutputParameters.Count > 0)
                    {
                        inputAndOutputDictionary[calculation.OutputParameters[0]].UpdateCalculationsAndReadings(calculation, inputAndOutputDictionary);
                    }
                    

                    // Unit conversions never change IsEnabled; for every other calculation type
                    // each output reading is checked.
                    if (calculation.CalculationType != CalculationType.Unit_Conversion)
                    {
                        foreach (var outputParamaterId in calculation.OutputParameters)
                        {
                            // AllReadings is rebuilt on every pass, and only the first reading
                            // with this ParameterId in list order is changed; output ids with no
                            // reading are skipped.
                            var outputReading = this.AllReadings.FirstOrDefault(r => r.ParameterId == outputParamaterId);
                            if (outputReading != null)
                            {
                                // Searches the whole setup for the first One_To_One calculation
                                // producing this output, which need not be the calculation being
                                // processed, and takes as the switch the first reading whose
                                // ParameterId is one of that calculation's inputs.
                                var calcType1 = setup.ParameterCalculations.FirstOrDefault(p => p.CalculationType == CalculationType.One_To_One && p.OutputParameters.Contains(outputParamaterId));
                                TcoParameterReading switchReading = null;
                                if (calcType1 != null)
                                {
                                    switchReading = this.AllReadings.FirstOrDefault(r => calcType1.InputParameters.Contains(r.ParameterId));
                                }

                                // For a One_To_One calculation the switch decides: value 1 enables
                                // the output, value 2 disables it, and any other value, a null
                                // value or no switch leaves IsEnabled as the sync left it, true
                                // unless an earlier calculation changed it. Example: a switch
                                // reading of 2 disables its output even though
                                // SyncParametersToReadings had just enabled it.
                                if (calculation.CalculationType == CalculationType.One_To_One)
                                {
                                    if (switchReading != null)
                                    {
                                        if (switchReading.NumericValue.HasValue)
                                        {
                                            if (switchReading.NumericValue.Value.Equals(1))
                                            {
                                                outputReading.IsEnabled = true;
                                                continue;
                                            }
                                        }
                                    }

                                    if (switchReading != null)
                                    {
                                        if (switchReading.NumericValue.HasValue)
                                        {
                                            if (switchReading.NumericValue.Value.Equals(2))
                                            {
                                                outputReading.IsEnabled = false;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Outputs of any calculation type other than One_To_One and
                                    // Unit_Conversion are disabled here, though a later One_To_One
                                    // calculation can enable them again.
                                    outputReading.IsEnabled = false;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Brings the readings in line with a setup: each section's parameters are matched to
        /// readings in that section's list, missing readings are created with default values, and
        /// every matched reading is enabled and prepared. Readings with no matching parameter stay
        /// in their lists unchanged, and null sections are skipped. SetCalculationsAndEnabled runs
        /// last, once all sections exist.
        /// </summary>
        public void SyncProjectVersionWithSetup(Setup setup)
        {
            // Keyed by TcoParameter, and Add throws ArgumentException for a key equal to one
            // already added, so a parameter may appear only once across all sections, including
            // both the expanded and collapsed lists of a table row.
            var parameterToReadingMap = new Dictionary<TcoParameter, TcoParameterReading>();

            if (setup.Generic != null)
            {
                this.SyncParametersToReadings(setup.Generic.SelectMany(g => g.Parameters).ToList(), this.GenericReadings, parameterToReadingMap);
            }

            if (setup.ParameterTable != null)
            {
                // Expanded and collapsed parameters of each table row both go into
                // TableParameterReadings, expanded first.
                this.SyncParametersToReadings(setup.ParameterTable.TableRows.SelectMany(g => g.ExpandedParameters).ToList(), this.TableParameterReadings, parameterToReadingMap);
                this.SyncParametersToReadings(setup.ParameterTable.TableRows.SelectMany(g => g.CollapsedParameters).ToList(), this.TableParameterReadings, parameterToReadingMap);
            }

            if (setup.Current != null)
            {
                this.SyncParametersToReadings(setup.Current.SelectMany(g => g.Parameters).ToList(), this.CurrentReadings, parameterToReadingMap);
            }

            if (setup.Proposed != null)
            {
                this.SyncParametersToReadings(setup.Proposed.SelectMany(g => g.Parameters).ToList(), this.ProposedReadings, parameterToReadingMap);
            }

            if (setup.Savings != null)
            {
                this.SyncParametersToReadings(setup.Savings.SelectMany(g => g.Parameters).ToList(), this.SavingsReadings, parameterToReadingMap);
            }

            if (setup.ValueSource != null)
            {
                this.SyncParametersToReadings(setup.ValueSource.SelectMany(g => g.Parameters).ToList(), this.ValueSourceReadings, parameterToReadingMap);
            }

            if (setup.Summary != null)
            {
                this.SyncParametersToReadings(setup.Summary.SelectMany(g => g.Parameters).ToList(), this.ExecutiveSummaryReadings, parameterToReadingMap);
            }

            if (setup.Tiles != null)
            {
                foreach (var tile in setup.Tiles)
                {
                    // Each tile contributes three parameters; SyncParametersToReadings skips any
                    // that are null.
                    var parameters = new List<TcoParameter> { tile.TopValue, tile.Percent, tile.BottomValue };

                    // A TileType not matched by a case adds nothing to any list.
                    switch (tile.TileType)
                    {
                        case TileType.eROISavedWater:
                            this.SyncParametersToReadings(parameters, this.EroiWaterReadings, parameterToReadingMap);
                            break;

                        case TileType.eROIReducedWaste:
                            this.SyncParametersToReadings(parameters, this.EroiWasteReadings, parameterToReadingMap);

                            break;

                        case TileType.eROIAssetLife:
                            this.SyncParametersToReadings(parameters, this.EroiAssetReadings, parameterToReadingMap);
                            break;

                        case TileType.eROISavedEnergy:
                            this.SyncParametersToReadings(parameters, this.EroiEnergyReadings, parameterToReadingMap);
                            break;

                        case TileType.eROIAirQuality:
                            this.SyncParametersToReadings(parameters, this.EroiAirQualityReadings, parameterToReadingMap);
                            break;

                        case TileType.eROIReliability:
                            this.SyncParametersToReadings(parameters, this.EroiReliabilityReadings, parameterToReadingMap);

                            break;

                        case TileType.eROIProductivity:
                            this.SyncParametersToReadings(parameters, this.EroiProductivityReadings, parameterToReadingMap);
                            break;

                        case TileType.eROIProfitability:
                            this.SyncParametersToReadings(parameters, this.EroiProfitabilityReadings, parameterToReadingMap);
                            break;

                        case TileType.eROIReducedCost:
                            this.SyncParametersToReadings(parameters, this.EroiReducedCostReadings, parameterToReadingMap);

                            break;
                    }
                }            
            }

            if (setup.Charts != null)
            {
                foreach (var chart in setup.Charts)
                {
                    // Chart parameters go to OnTheFlyReadings, which is not serialised, so these
                    // readings exist only in memory until the next sync creates them again.
                    this.SyncParametersToReadings(chart.Parameters.ToList(), this.OnTheFlyReadings, parameterToReadingMap);
                }
            }

            // Must come after all sections are synced, since it looks readings up across the whole
            // map and AllReadings.
            this.SetCalculationsAndEnabled(setup, parameterToReadingMap);
        }

        /// <summary>
        /// Finds each non-null parameter's reading by ParameterId in the given list only; a missing
        /// one is created, given the parameter's default value and appended, with no
        /// PropertyChanged since the list reference is unchanged. readings must be non-null. Every
        /// matched reading is enabled here, so SetCalculationsAndEnabled always starts from true
        /// within a sync.
        /// </summary>
        private void SyncParametersToReadings(List<TcoParameter> parameters, List<TcoParameterReading> readings, Dictionary<TcoParameter, TcoParameterReading> parameterToReadingMap)
        {
            foreach (var parameter in parameters)
            {
                if (parameter != null)
                {
                    var reading = readings.FirstOrDefault(r => r.ParameterId == parameter.Id);

                    if (reading == null)
                    {
                        reading = new TcoParameterReading();
                        reading.SetDefaultValue(parameter);
                        readings.Add(reading);
                    }

                    reading.IsEnabled = true;

                    // Runs on every sync, not only on creation, so a changed currency, unit system
                    // or calculator type id reaches existing readings.
                    reading.PrepareReading(parameter, this.CalculatorTypeId, Currency, UnitOfMeasure);

                    parameterToReadingMap.Add(parameter, reading);

                }
            }
        }

        /// <summary>
        /// Calls Calculate on each reading with at least one attached calculation, in AllReadings
        /// order: generic readings first, table readings last. ParameterCalculations must be
        /// non-null on every reading, since Any is called on it.
        /// </summary>
        public void RecalculateReadings()
        {
            foreach (var reading in this.AllReadings.Where(r => r.ParameterCalculations.Any()))
            {
                reading.Calculate();
            }
        }

        /// <summary>
        /// Deep copy by a Json.NET round trip: the parameterless constructor builds the new object
        /// and the serialised properties are then set, so JsonIgnore members come back as the
        /// constructor left them and event subscribers are not carried over. Id and every other
        /// serialised value are kept as is.
        /// </summary>
        public ProjectVersion Clone()
        {
            return JsonConvert.DeserializeObject<ProjectVersion>(JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Compares the two versions' indented JSON text, so equality means every serialised
        /// property matches, list order included, while JsonIgnore members play no part. A null
        /// argument serialises to null and gives false.
        /// </summary>
        public bool IsEqualTo(ProjectVersion projectVersion)
        {
            var source = JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings());
            var target = JsonConvert.SerializeObject(projectVersion, Formatting.Indented, new JsonSerializerSettings());
            return source.Equals(target);
        }

        /// <summary>
        /// A Clone with a fresh identity: new Id and ProjectId, creation and last-viewed times set
        /// to now in UTC, and _copy appended to the name, so a version named Boiler gives
        /// Boiler_copy. PublishedToCrmUtc, CmvProjectGuid and every other serialised value are
        /// kept.
        /// </summary>
        public ProjectVersion Copy()
        {
            var cloned = this.Clone();
            cloned.DateCreatedUtc = DateTime.UtcNow;
            cloned.LastViewed = DateTime.UtcNow;
            cloned.Id = Guid.NewGuid();
            cloned.ProjectId = Guid.NewGuid();
            cloned.ProjectName = this.ProjectName+"_copy";
            return cloned;
        }

        /// <summary>
        /// Gives every reading list, ContextPoints and UploadImages an empty list so AllReadings
        /// and a sync work on a fresh object; ContextPointIds and CmvProjectFinancialGuids stay
        /// null. Clone's deserialisation builds its object through this constructor.
        /// </summary>
        public ProjectVersion()
        {
            this.GenericReadings = new List<TcoParameterReading>();
            this.CurrentReadings = new List<TcoParameterReading>();
            this.ProposedReadings = new List<TcoParameterReading>();
            this.SavingsReadings = new List<TcoParameterReading>();
            this.EroiWaterReadings = new List<TcoParameterReading>();
            this.EroiWasteReadings = new List<TcoParameterReading>();
            this.EroiAssetReadings = new List<TcoParameterReading>();
            this.EroiEnergyReadings = new List<TcoParameterReading>();
            this.ValueSourceReadings = new List<TcoParameterReading>();
            this.EroiAirQualityReadings = new List<TcoParameterReading>();
            this.ExecutiveSummaryReadings = new List<TcoParameterReading>();
            this.OnTheFlyReadings = new List<TcoParameterReading>();
            this.UploadImages = new List<ImageDetails>();
            this.ContextPoints = new List<ContextPoint>();
            this.TableParameterReadings = new List<TcoParameterReading>();
            this.EroiReliabilityReadings = new List<TcoParameterReading>();
            this.EroiProductivityReadings = new List<TcoParameterReading>();
            this.EroiProfitabilityReadings = new List<TcoParameterReading>();
            this.EroiReducedCostReadings = new List<TcoParameterReading>();
        }

        /// <summary>
        /// The lists passed in are stored as given, so the caller's lists are shared.
        /// OnTheFlyReadings and EroiAirQualityReadings start empty. Optional lists start empty
        /// when omitted, since AllReadings needs all of them non-null.
        /// </summary>
        public ProjectVersion(Guid id, Guid projectId, CalculatorType calculatorType, Currency currency, DateTime? dateCreatedUtc, DateTime? publishedToCrmUtc, DisplayFacility facility, int createdById, int facilityId, int state, List<TcoParameterReading> genericReadings, List<TcoParameterReading> currentReadings, List<TcoParameterReading> proposedReadings, List<TcoParameterReading> savingsReadings, List<TcoParameterReading> eroiWaterReadings, List<TcoParameterReading> eroiWasteReadings, List<ContextPoint> contextPoints, List<int> contextPointIds, string calculatorTypeId, CmvProject cmvProject, Guid cmvProjectGuid, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFinancialsGuids, string projectName, string partitionBy, User createdBy, DateTime lastViewed, List<ImageDetails> uploadImages, DateTime? projectDate, string reportNotes, List<TcoParameterReading> eroiAssetReadings, List<TcoParameterReading> eroiEnergyReadings, StatusType statusType, UnitsofMeasureSystem unitOfMeasure, List<TcoParameterReading> tableParameterReadings, List<TcoParameterReading> valueSourceReadings = null, List<TcoParameterReading> summaryReadings = null, List<TcoParameterReading> eroiReliabilityReadings = null, List<TcoParameterReading> eroiProductivityReadings = null, List<TcoParameterReading> eroiProfitabilityReadings = null,  List<TcoParameterReading> eroiReducedCostReadings = null)
        {
            this.Id = id;
            this.ProjectId = projectId;
            this.CalculatorType = calculatorType;
            this.Currency = currency;
            this.DateCreatedUtc = dateCreatedUtc;
            this.PublishedToCrmUtc = publishedToCrmUtc;
            this.Facility = facility;
            this.CreatedById = createdById;
            this.FacilityId = facilityId;
            this.State = state;
            // Required lists are stored without a null check, so a null argument leaves that
            // property null and AllReadings will then throw.
            this.GenericReadings = genericReadings;
            this.CurrentReadings = currentReadings;
            this.ProposedReadings = proposedReadings;
            this.SavingsReadings = savingsReadings;
            this.EroiWaterReadings = eroiWaterReadings;
            this.EroiWasteReadings = eroiWasteReadings;
            this.OnTheFlyReadings = new List<TcoParameterReading>();
            this.EroiAirQualityReadings = new List<TcoParameterReading>();
            this.ContextPoints = contextPoints;
            this.ContextPointIds = contextPointIds;
            this.CalculatorTypeId = calculatorTypeId;
            this.CmvProject = cmvProject;
            this.CmvProjectGuid = cmvProjectGuid;
            this.CmvProjectFinancialGuids = cmvProjectFinancialsGuids;
            this.ProjectName = projectName;
            this.PartitionBy = partitionBy;
            this.CreatedBy = createdBy;
            // The non-nullable lastViewed converts to the nullable property, so a version built
            // here always has LastViewed set.
            this.LastViewed = lastViewed;
            this.UploadImages = uploadImages;
            this.ProjectDate = projectDate;
            this.ReportNotes = reportNotes;
            this.EroiAssetReadings = eroiAssetReadings;
            this.EroiEnergyReadings = eroiEnergyReadings;
            this.StatusType = statusType;
            this.UnitOfMeasure = unitOfMeasure;
            this.TableParameterReadings = tableParameterReadings;
            this.ValueSourceReadings = valueSourceReadings ?? new List<TcoParameterReading>();
            this.ExecutiveSummaryReadings = summaryReadings ?? new List<TcoParameterReading>();
            this.EroiProductivityReadings = eroiProductivityReadings ?? new List<TcoParameterReading>();
            this.EroiReliabilityReadings = eroiReliabilityReadings ?? new List<TcoParameterReading>();
            this.EroiProfitabilityReadings = eroiProfitabilityReadings ?? new List<TcoParameterReading>();
            this.EroiReducedCostReadings = eroiReducedCostReadings ?? new List<TcoParameterReading>();
        }

        public void Validate()
        {
        }
    }
}
