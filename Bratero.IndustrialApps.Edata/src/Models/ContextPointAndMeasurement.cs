/*
 * Holds one measurement at one context point as a bindable object: ids and names, source and
 * origin, unit and formula details, four nullable limits plus a second nullable pair named
 * RBIHigherLimit and RBILowerLimit, the reading value and its text, an annotation, history
 * readings, selectable options, three DateTime values and two entry-mode flags. Each property
 * keeps its value in a private field. Its setter compares the new value with that field and
 * returns early when they are equal; otherwise it stores the value and calls OnPropertyChanged,
 * which raises PropertyChanged with the property's name. Only MeasurementInstanceCurrentDateTime
 * reads something other than its own field: its getter returns the clock.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Base.Measurement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bratero.IndustrialApps.Edata.Models
{
    /// <summary>
    /// INotifyPropertyChanged is implemented directly, so the PropertyChanged event and
    /// OnPropertyChanged below are the only notification path. Nothing here validates or links
    /// values, so any mix is kept as given. A listener gets one PropertyChanged per property that
    /// actually changed, in the order the properties are set.
    /// </summary>
    public class ContextPointAndMeasurement : INotifyPropertyChanged
    {
        #region Private Properties

        /// <summary>
        /// Fields start at their type defaults: zero for the ids and SequenceNumber, null for
        /// strings, lists and nullable values, false for flags, and DateTime.MinValue for the three
        /// dates. Setting a property to that same default on a new object raises nothing, because
        /// the setter sees no change.
        /// </summary>
        private long mContextPointId;
        private string mContextPointName;
        private long mMeasurementInstanceId;
        private long mMeasurementId;
        private string mMeasurementName;
        private string mVelrirelNumericsUnitOrSpecies;
        private int mSourceId;
        private OriginType mOriginType;
        private SourceApplication mSourceApplication;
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
        private string mAnnotation;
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
        private DateTime mMeasurementInstanceDateTime;
        private DateTime mCurrentDateTime;
        /// <summary>
        /// Written only by the MeasurementInstanceCurrentDateTime setter; that property's getter
        /// never reads this field.
        /// </summary>
        private DateTime mMeasurementInstanceCurrentDateTime;
        private string mEnvisionSamplePointName;
        private int mSequenceNumber;
        private bool mIsNumericEntry;
        private bool mIsStringEntry;
        #endregion

        #region Public Properties

        /// <summary>
        /// String == compares values ordinally. Assigning an equal but separate string raises
        /// nothing, while a change in letter case alone does raise PropertyChanged.
        /// </summary>
        public string ContextPointName
        {
            get
            {
                return mContextPointName;
            }
            set
            {
                if (mContextPointName == value)
                {
                    return;
                }
                mContextPointName = value;
                // CallerMemberName fills in "ContextPointName" here, so the event names this
                // property without a string literal; every setter below relies on the same
                // mechanism.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// No range check is made; 0, the default, and negative ids are stored like any other
        /// value.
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
        /// Stored and compared as an ordinary string, like MeasurementName; no unit or species
        /// value is parsed or looked up here.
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
        /// Nullable comparison treats null as equal only to null. Moving from null to 0 therefore
        /// raises PropertyChanged, even though 0 is the int default.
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
        /// Three distinct states: null, true and false. Setting false over null counts as a change
        /// and notifies.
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
        /// Lifted double? equality means NaN never equals NaN, so assigning double.NaN again raises
        /// PropertyChanged every time. Assigning null twice raises it only once.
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
        /// No relation among LowLowLimit, LowerLimit, HigherLimit and HighHighLimit is kept. For
        /// example, LowerLimit 10 with HigherLimit 5 is accepted as set, and ReadingValue is not
        /// checked against any limit here.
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
        /// Nullable so that "no limit type" stays apart from every defined value; null to a value,
        /// or back, always notifies.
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
        /// The reading stays text, so it is held exactly as assigned and compared as text: changing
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
        /// <summary>
        /// Independent of IsCommentVisible: hiding the comment leaves this text in place.
        /// </summary>
        public string Annotation
        {
            get
            {
                return mAnnotation;
            }
            set
            {
                if (mAnnotation == value)
                {
                    return;
                }
                mAnnotation = value;
                OnPropertyChanged();
            }
        }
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
        /// Set on its own; assigning a non-empty MeasurementReadings list does not turn this flag
        /// on.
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
                // Lists are compared by reference. Adding, removing or editing items in the
                // current list raises nothing; only assigning a different list object notifies.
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
        /// <summary>
        /// Replacing Options leaves SelectedOption as it was, and SelectedOption is never checked
        /// for membership in Options.
        /// </summary>
        public List<OptionsDetails> Options
        {
            get
            {
                return mOptions;
            }
            set
            {
                // Reference comparison again: changes inside the same list go unnoticed by
                // listeners.
                if (mOptions == value)
                {
                    return;
                }

                mOptions = value;
                OnPropertyChanged();
            }
        }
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
        /// Toggling IsRBI leaves RBIHigherLimit, RBILowerLimit and the four general limits
        /// unchanged; each keeps its own value.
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
        /// <summary>
        /// DateTime == compares ticks only. A value that differs from the stored one just in Kind
        /// (local versus UTC) counts as equal and raises nothing.
        /// </summary>
        public DateTime MeasurementInstanceDateTime
        {
            get
            {
                return mMeasurementInstanceDateTime;
            }
            set
            {
                if (mMeasurementInstanceDateTime == value)
                {
                    return;
                }

                mMeasurementInstanceDateTime = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The getter returns DateTime.Now on every call and ignores
        /// mMeasurementInstanceCurrentDateTime, so two reads can differ.
        /// </summary>
        public DateTime MeasurementInstanceCurrentDateTime
        {
            get
            {
                return DateTime.Now;
            }
            set
            {
                // The setter still compares against the field and writes it, and notifies only
                // when the value differs from the last one assigned. A binding that then re-reads
                // the property gets the current clock time, not the assigned value.
                if (mMeasurementInstanceCurrentDateTime == value)
                {
                    return;
                }

                mMeasurementInstanceCurrentDateTime = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Unlike MeasurementInstanceCurrentDateTime, this getter returns its stored field, which
        /// stays DateTime.MinValue until set.
        /// </summary>
        public DateTime CurrentDateTime
        {
            get
            {
                return mCurrentDateTime;
            }
            set
            {
                if (mCurrentDateTime == value)
                {
                    return;
                }

                mCurrentDateTime = value;
                OnPropertyChanged();
            }
        }
        public string EnvisionSamplePointName
        {
            get
            {
                return mEnvisionSamplePointName;
            }
            set
            {
                if (mEnvisionSamplePointName == value)
                {
                    return;
                }
                mEnvisionSamplePointName = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Only stored; nothing in this class orders or renumbers items by it.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                return mSequenceNumber;
            }
            set
            {
                if (mSequenceNumber == value)
                {
                    return;
                }
                mSequenceNumber = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// IsNumericEntry and IsStringEntry are separate flags with no link to each other or to
        /// EdataMeasurementDataType. Both can be true, or both false, at once.
        /// </summary>
        public bool IsNumericEntry
        {
            get 
            {
                return mIsNumericEntry; 
            }
            set 
            {
                if (mIsNumericEntry == value)
                {
                    return;
                }

                mIsNumericEntry = value;
                OnPropertyChanged();
            }
        }
        public bool IsStringEntry
        {
            get 
            { 
                return mIsStringEntry;
            }
            set 
            {
                if (mIsStringEntry == value)
                {
                    return;
                }

                mIsStringEntry = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Null until a handler subscribes. Handlers run synchronously inside the setter, after the
        /// field has been written, so they read the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Virtual, so a subclass can change how notifications go out. The null-conditional Invoke
        /// makes a call with no subscribers do nothing. The name defaults to the calling member, so
        /// a call from a method without an argument would report that method's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
