/*
 * Holds one measurement as a bindable object: ids, names, source and origin, unit and formula
 * details, four nullable limits plus a nullable pair named RBIHigherLimit and RBILowerLimit, the
 * reading value and text, comment text, history readings and selectable options.
 * ContextPointAndMeasurement has every property found here, with Annotation in place of
 * CommentText. It also adds ContextPointName, three DateTime values, EnvisionSamplePointName,
 * SequenceNumber and two entry flags. No code here copies values between the two types. Every
 * setter returns early on an equal value; otherwise it stores the value and calls
 * OnPropertyChanged, which raises PropertyChanged with the property's name.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Base.Measurement;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    /// <summary>
    /// No value is validated or derived from another, so any combination is kept as assigned.
    /// Listeners see one PropertyChanged per changed property, in the order the properties are set.
    /// </summary>
    public class MeasurementDetails : INotifyPropertyChanged
    {
        #region Private Properties

        /// <summary>
        /// Fields start at their type defaults: zero ids, null strings, lists and nullable values,
        /// and false flags. A setter given that same default on a new object returns without
        /// notifying.
        /// </summary>
        private long mMeasurementInstanceId;
        private long mMeasurementId;
        private string mMeasurementName;
        private string mVelrirelNumericsUnitOrSpecies;
        private int mSourceId;
        private OriginType mOriginType;
        private SourceApplication mSourceApplication;
        /// <summary>
        /// Links the measurement to a context point by id only; no name or object reference is held
        /// here.
        /// </summary>
        private long mContextPointId;
        private string mUnitName;
        private int? mSignificantDigits;
        private string mSymbol;
        private bool? mIsBaseUnit;
        private FormulaType mFormulaTypeId;
        private string mFormula;
        private double? mLowLowLimit;
        private double? mHighHighLimit;
        private double? mLowerLimit;
        private double? mHigherLimit;
        private MeasurementLimitType? mMeasurementLimitType;
        private LimitThresholdType? mLimitThresholdType;
        private string mReadingValue;
        private string mReadingValueText;
        /// <summary>
        /// Holds the comment text. IsCommentVisible is a separate flag, so hiding the comment
        /// leaves this text in place.
        /// </summary>
        private string mCommentText;
        private bool mIsCommentVisible;
        private List<MeasurementReading> mMeasurementReadings;
        private bool mIsHistoryVisible;
        private bool mHasHistoricalReadings;
        private MeasurementDataType mEdataMeasurementDataType;
        private List<OptionsDetails> mOptions;
        private OptionsDetails mSelectedOption;
        private bool mIsRBI;
        private double? mRBIHigherLimit;
        private double? mRBILowerLimit;

        #endregion

        #region Public Properties
        /// <summary>
        /// Ids are not range-checked; 0, the default, and negative values are stored like any
        /// other.
        /// </summary>
        public long MeasurementInstanceId
        {
            get
            {
                return mMeasurementInstanceId;
            }
            set
            {
                if (mMeasurementInstanceId == value)
                {
                    return;
                }
                mMeasurementInstanceId = value;
                // CallerMemberName passes "MeasurementInstanceId", so the event argument matches
                // the property name without a literal; every setter in the class relies on this.
                OnPropertyChanged();
            }
        }
        public long MeasurementId
        {
            get
            {
                return mMeasurementId;
            }
            set
            {
                if (mMeasurementId == value)
                {
                    return;
                }
                mMeasurementId = value;
                OnPropertyChanged();
            }
        }
        public string MeasurementName
        {
            get
            {
                return mMeasurementName;
            }
            set
            {
                if (mMeasurementName == value)
                {
                    return;
                }
                mMeasurementName = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// A plain string compared ordinally like the other string properties; no unit or species
        /// lookup happens here.
        /// </summary>
        public string VelrirelNumericsUnitOrSpecies
        {
            get
            {
                return mVelrirelNumericsUnitOrSpecies;
            }
            set
            {
                if (mVelrirelNumericsUnitOrSpecies == value)
                {
                    return;
                }

                mVelrirelNumericsUnitOrSpecies = value;
                OnPropertyChanged();
            }
        }
        public int SourceId
        {
            get
            {
                return mSourceId;
            }
            set
            {
                if (mSourceId == value)
                {
                    return;
                }
                mSourceId = value;
                OnPropertyChanged();
            }
        }
        public OriginType OriginType
        {
            get
            {
                return mOriginType;
            }
            set
            {
                if (mOriginType == value)
                {
                    return;
                }

                mOriginType = value;
                OnPropertyChanged();
            }
        }
        public SourceApplication SourceApplication
        {
            get
            {
                return mSourceApplication;
            }
            set
            {
                if (mSourceApplication == value)
                {
                    return;
                }

                mSourceApplication = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Changing the id leaves every other field as it was; related values are not cleared or
        /// refreshed.
        /// </summary>
        public long ContextPointId
        {
            get
            {
                return mContextPointId;
            }
            set
            {
                if (mContextPointId == value)
                {
                    return;
                }

                mContextPointId = value;
                OnPropertyChanged();
            }
        }
        public string UnitName
        {
            get
            {
                return mUnitName;
            }
            set
            {
                if (mUnitName == value)
                {
                    return;
                }
                mUnitName = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// null and 0 are different values here, so setting 0 over null raises PropertyChanged. No
        /// rounding of ReadingValue is done from this number in this class.
        /// </summary>
        public int? SignificantDigits
        {
            get
            {
                return mSignificantDigits;
            }
            set
            {
                if (mSignificantDigits == value)
                {
                    return;
                }
                mSignificantDigits = value;
                OnPropertyChanged();
            }
        }
        public string Symbol
        {
            get
            {
                return mSymbol;
            }
            set
            {
                if (mSymbol == value)
                {
                    return;
                }
                mSymbol = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Three states, null, true and false, each distinct from the others; null to false
        /// notifies.
        /// </summary>
        public bool? IsBaseUnit
        {
            get
            {
                return mIsBaseUnit;
            }
            set
            {
                if (mIsBaseUnit == value)
                {
                    return;
                }

                mIsBaseUnit = value;
                OnPropertyChanged();
            }
        }
        public FormulaType FormulaTypeId
        {
            get
            {
                return mFormulaTypeId;
            }
            set
            {
                if (mFormulaTypeId == value)
                {
                    return;
                }

                mFormulaTypeId = value;
                OnPropertyChanged();
            }
        }
        public string Formula
        {
            get
            {
                return mFormula;
            }
            set
            {
                if (mFormula == value)
                {
                    return;
                }
                mFormula = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// double? equality is lifted, and NaN never equals NaN, so reassigning double.NaN notifies
        /// every time. Reassigning null notifies only the first time.
        /// </summary>
        public double? LowLowLimit
        {
            get
            {
                return mLowLowLimit;
            }
            set
            {
                if (mLowLowLimit == value)
                {
                    return;
                }
                mLowLowLimit = value;
                OnPropertyChanged();
            }
        }
        public double? HighHighLimit
        {
            get
            {
                return mHighHighLimit;
            }
            set
            {
                if (mHighHighLimit == value)
                {
                    return;
                }
                mHighHighLimit = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The four limits are independent. LowerLimit 10 with HigherLimit 5, or LowLowLimit above
        /// LowerLimit, is stored as given, and the reading is not compared with any limit here.
        /// </summary>
        public double? LowerLimit
        {
            get
            {
                return mLowerLimit;
            }
            set
            {
                if (mLowerLimit == value)
                {
                    return;
                }
                mLowerLimit = value;
                OnPropertyChanged();
            }
        }
        public double? HigherLimit
        {
            get
            {
                return mHigherLimit;
            }
            set
            {
                if (mHigherLimit == value)
                {
                    return;
                }
                mHigherLimit = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Nullable so that "no limit type" stays apart from every defined value; moving between
        /// null and a value always notifies.
        /// </summary>
        public MeasurementLimitType? MeasurementLimitType
        {
            get
            {
                return mMeasurementLimitType;
            }
            set
            {
                if (mMeasurementLimitType == value)
                {
                    return;
                }

                mMeasurementLimitType = value;
                OnPropertyChanged();
            }
        }
        public LimitThresholdType? LimitThresholdType
        {
            get
            {
                return mLimitThresholdType;
            }
            set
            {
                if (mLimitThresholdType == value)
                {
                    return;
                }

                mLimitThresholdType = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Kept as text, so the reading is held exactly as assigned and compared as a string:
        /// "12.5" to "12.50" raises PropertyChanged. ReadingValueText is a separate string, and
        /// neither setter updates the other.
        /// </summary>
        public string ReadingValue
        {
            get
            {
                return mReadingValue;
            }
            set
            {
                if (mReadingValue == value)
                {
                    return;
                }
                mReadingValue = value;
                OnPropertyChanged();
            }
        }
        public string ReadingValueText
        {
            get
            {
                return mReadingValueText;
            }
            set
            {
                if (mReadingValueText == value)
                {
                    return;
                }
                mReadingValueText = value;
                OnPropertyChanged();
            }
        }
        public string CommentText
        {
            get
            {
                return mCommentText;
            }
            set
            {
                if (mCommentText == value)
                {
                    return;
                }
                mCommentText = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Only a flag; it does not alter or clear CommentText.
        /// </summary>
        public bool IsCommentVisible
        {
            get
            {
                return mIsCommentVisible;
            }
            set
            {
                if (mIsCommentVisible == value)
                {
                    return;
                }
                mIsCommentVisible = value;
                OnPropertyChanged();
            }
        }        
        public bool IsHistoryVisible
        {
            get
            {
                return mIsHistoryVisible;
            }
            set
            {
                if (mIsHistoryVisible == value)
                {
                    return;
                }
                mIsHistoryVisible = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Set on its own; assigning a non-empty MeasurementReadings list does not change this
        /// flag.
        /// </summary>
        public bool HasHistoricalReadings
        {
            get
            {
                return mHasHistoricalReadings;
            }
            set
            {
                if (mHasHistoricalReadings == value)
                {
                    return;
                }

                mHasHistoricalReadings = value;
                OnPropertyChanged();
            }
        }
        public List<MeasurementReading> MeasurementReadings
        {
            get
            {
                return mMeasurementReadings;
            }
            set
            {
                // List<T> has no == overload, so this compares references. Adding or removing
                // readings in the same list raises nothing; only assigning another list object
                // notifies.
                if (mMeasurementReadings == value)
                {
                    return;
                }

                mMeasurementReadings = value;
                OnPropertyChanged();
            }
        }
        public MeasurementDataType EdataMeasurementDataType
        {
            get
            {
                return mEdataMeasurementDataType;
            }
            set
            {
                if (mEdataMeasurementDataType == value)
                {
                    return;
                }

                mEdataMeasurementDataType = value;
                OnPropertyChanged();
            }
        }
        public List<OptionsDetails> Options
        {
            get
            {
                return mOptions;
            }
            set
            {
                // Same reference comparison: edits inside the current Options list are not
                // reported.
                if (mOptions == value)
                {
                    return;
                }

                mOptions = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Not checked against Options, and replacing Options does not reset it.
        /// </summary>
        public OptionsDetails SelectedOption
        {
            get
            {
                return mSelectedOption;
            }
            set
            {
                if (mSelectedOption == value)
                {
                    return;
                }

                mSelectedOption = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Toggling the flag does not touch any of the six limit properties.
        /// </summary>
        public bool IsRBI
        {
            get
            {
                return mIsRBI;
            }
            set
            {
                if (mIsRBI == value)
                {
                    return;
                }

                mIsRBI = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// RBIHigherLimit and RBILowerLimit are stored apart from HigherLimit and LowerLimit;
        /// setting one pair never changes the other.
        /// </summary>
        public double? RBIHigherLimit
        {
            get
            {
                return mRBIHigherLimit;
            }
            set
            {
                if (mRBIHigherLimit == value)
                {
                    return;
                }

                mRBIHigherLimit = value;
                OnPropertyChanged();
            }
        }
        public double? RBILowerLimit
        {
            get
            {
                return mRBILowerLimit;
            }
            set
            {
                if (mRBILowerLimit == value)
                {
                    return;
                }

                mRBILowerLimit = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Null until something subscribes. Handlers run synchronously inside each setter, after
        /// the field is written, so they read the new value. An exception thrown by a handler
        /// leaves the setter with the field already changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Virtual, so a subclass can change how notifications are raised. The null-conditional
        /// Invoke makes a call with no subscribers a no-op.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
