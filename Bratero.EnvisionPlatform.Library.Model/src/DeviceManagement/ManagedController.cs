/*
 * Represents one managed controller as a document-database record whose Id and partition key are
 * built from AppId, ControllerType and SerialNo. It raises PropertyChanged whenever a tracked
 * property actually changes. Instances are created empty for deserialization, from a
 * ControllerForMgmt plus a hierarchy search result, or from an energy controller record, and the
 * last two mark the record as needing a user update. Setting LocationFullName parses the facility
 * label into customer, sold-to, ship-to and facility parts that the display properties read back.
 * CopyNonAppControlledValuesTo moves the source-fed fields onto an existing record and leaves its
 * other fields alone, while UpdateFromPhaseOne derives summary answers from the connection flags.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Bratero.EnvisionPlatform.Library.Base.DeviceManagement;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement
{
  /// <summary>
  /// Extends AppDocumentDbBase but overrides Id and PartitionBy so both are always computed from
  /// other properties rather than stored.
  /// </summary>
  public class ManagedController:AppDocumentDbBase, INotifyPropertyChanged
  {
    /// <summary>
    /// Splits a label of the form "Customer (SoldTo/ShipTo), Facility" into four groups. For
    /// example, "North Works (1001/2002), Main Plant" gives "North Works ", "1001", "2002" and
    /// "Main Plant", which the setter then trims. The "/ShipTo" part and the comma are optional.
    /// </summary>
    private const string FullNameRegex = @"^\s*(.*)\s*\(([^/)]+)(?:/([^)]+))?\),?\s*(.*)\s*$";
    private const string DocumentTypeName =
      "Bratero.EnvisionPlatform.Library.Model.DeviceManagement.ManagedController";
    /// <summary>
    /// Stamped onto every instance by the default constructor, so all constructors record this
    /// version.
    /// </summary>
    private static readonly Version mCurrentVersion = new Version("1.0.0.0");

    private DateTime mModifiedOn;
    private long mModifiedBy;
    private string mControllerTypeWithChildren;
    private ControllerType mControllerType;
    private string mSerialNo;
    private int mFacilityId;
    private string mLocationFullName;
    private string mSystemName;

    private string mDistrict;
    private string mTerritory;
    private string mControllerRepresentative;

    /// <summary>
    /// Built once and shared by all instances, so the LocationFullName setter doesn't rebuild the
    /// pattern on each assignment.
    /// </summary>
    private static Regex mFullNameRegex = new Regex(FullNameRegex);

    private ControllerTechnologyType? mControllerTechnologyType;
    private string mOtherControllerTechnologyType;
    public AdditionalDetails AdditionalDetails { get; set; }

    private int? mControllerId;
    private TriState? mCustomerNetworkConnected;
    private bool mIsEthernetConnected;
    private bool mIsDigitalInputConnected;
    private bool mIsAnalogOutputConnected;
    private bool mIsAnalogInputConnected;
    private bool mIsModbusTcpConnected;
    private bool mIsModbus485Connected;
    private bool mIsModbus232Connected;
    private bool mIsUnknownConnected;
    private bool? mIsControllerCriticalToCustomerOps;
    private CustomerSecurityReview? mCustomerSecurityReview;
    private DeletionReason mDeletionReason;
    private ControllerApplication? mControllerApplication;
    private string mOtherDeletionReason;
    private bool mIsDirty;
    private bool mIsNew;
    /// <summary>
    /// Cleared by the default constructor, set by the two source constructors, and cleared on the
    /// destination by CopyNonAppControlledValuesTo.
    /// </summary>
    private bool mNeedUserUpdate;
    private bool? mAnalogOrDigital;
    private bool? mModbusToPlcOrDcs;
    private bool? mModbusSegregated;
    private bool? mModbusRemoteAccess;
    private bool? mInternetViaCustomer;
    private bool? mInternetSegregated;
    private bool? mInternetRemoteAccess;
    private TriState? mContractInPlace;

    // Convenience event
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Like most setters here, it stores the value and raises PropertyChanged only when the new
    /// value differs, so assigning the same value produces no event.
    /// </summary>
    public DateTime ModifiedOn
    {
      get { return mModifiedOn; }
      set
      {
        if (value != mModifiedOn)
        {
          mModifiedOn = value;
          OnPropertyChanged("ModifiedOn");
        }
      }
    }

    public long ModifiedBy
    {
      get { return mModifiedBy; }
      set
      {
        if (value != mModifiedBy)
        {
          mModifiedBy = value;
          OnPropertyChanged("ModifiedBy");
        }
      }
    }

    /// <summary>
    /// The ControllerForMgmt constructor fills this with the enum name of ControllerType. The
    /// energy constructor leaves it null.
    /// </summary>
    public string ControllerTypeWithChildren
    {
      get { return mControllerTypeWithChildren; }
      set
      {
        if (value != mControllerTypeWithChildren)
        {
          mControllerTypeWithChildren = value;
          OnPropertyChanged("ControllerTypeWithChildren");
        }
      }
    }

    /// <summary>
    /// Serialized as the enum member name rather than its number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public ControllerType ControllerType
    {
      get { return mControllerType; }
      set
      {
        if (value != mControllerType)
        {
          mControllerType = value;
          OnPropertyChanged("ControllerType");
        }
      }
    }

    public string SerialNo
    {
      get { return mSerialNo; }
      set
      {
        if (value != mSerialNo)
        {
          mSerialNo = value;
          OnPropertyChanged("SerialNo");
        }
      }
    }

    public int FacilityId
    {
      get { return mFacilityId; }
      set
      {
        if (value != mFacilityId)
        {
          mFacilityId = value;
          OnPropertyChanged("FacilityId");
        }
      }
    }

    /// <summary>
    /// Overwrites the destination's source-fed values with this instance's values. SerialNo and
    /// ControllerType are not copied, so the destination's Id and PartitionBy stay unchanged.
    /// Fields not listed, such as the connection flags and the phase-two answers, keep the
    /// destination's values. A null dest throws.
    /// </summary>
    public void CopyNonAppControlledValuesTo(ManagedController dest)
    {
      dest.ControllerId = ControllerId;
      dest.ControllerTechnologyType = ControllerTechnologyType;
      dest.ControllerTypeWithChildren = ControllerTypeWithChildren;
      dest.FacilityId = FacilityId;
      // Marks the destination as an existing record with nothing pending for the user.
      dest.IsNew = false;
      dest.LocationFullName = LocationFullName;
      dest.NeedUserUpdate = false;
      dest.SystemName = SystemName;
      dest.ControllerRepresentative = ControllerRepresentative;
      //Can't overwrite with null
      if (!string.IsNullOrEmpty(District))
        dest.District = District;
      //If it has FacilityId then territory CANNOT be null, if FacilityId=0 then territory must be null
      if (FacilityId > 0)
      {
        // Energy-sourced records have a negative FacilityId and therefore take the else branch, so
        // their destination Territory is cleared. For example, a SiteId of 42 gives a FacilityId
        // of -42.
        if (!string.IsNullOrEmpty(Territory))
          dest.Territory = Territory;
      }
      else
        dest.Territory = null;
    }
    /// <summary>
    /// Unlike the other setters, this one always reparses the label and raises its events, even
    /// when the value is unchanged.
    /// </summary>
    public string LocationFullName
    {
      get { return mLocationFullName; }
      set
      {
        mLocationFullName = value;
        // A null label is matched as an empty string, which fails the pattern and takes the else
        // branch instead of throwing.
        Match fullName = mFullNameRegex.Match(value ?? string.Empty);

        if (fullName.Success)
        {
          CustomerName = fullName.Groups[1].Value.Trim();
          SoldTo = fullName.Groups[2].Value.Trim();
          // When the label has no "/ShipTo" part, group 3 is unmatched and its Value is an empty
          // string. For example, "North Works (1001)" yields an empty ShipTo.
          ShipTo = fullName.Groups[3].Value.Trim();
          FacilityName = fullName.Groups[4].Value.Trim();
        }
        else
        {
          // A label without a parenthesised sold-to part, such as "Main Plant", fails the match
          // and blanks all four parts.
          CustomerName = string.Empty;
          SoldTo = string.Empty;
          ShipTo = string.Empty;
          FacilityName = string.Empty;
        }

        // FormattedSoldToShipTo is notified because it is computed from SoldTo and ShipTo.
        OnPropertyChanged("LocationFullName");
        OnPropertyChanged("CustomerName");
        OnPropertyChanged("SoldTo");
        OnPropertyChanged("ShipTo");
        OnPropertyChanged("FormattedSoldToShipTo");
      }
    }

    public string CustomerName { get; set; }
    public string SoldTo { get; set; }
    public string ShipTo { get; set; }
    public string FacilityName { get; set; }

    /// <summary>
    /// Shows "(1001/2002)" when a ShipTo is present, and only "(1001)" when ShipTo is null or
    /// empty.
    /// </summary>
    public string FormattedSoldToShipTo
    {
      get
      {
        if (string.IsNullOrEmpty(ShipTo) == true)
          return "(" + SoldTo + ")";
        return "(" + SoldTo + "/" + ShipTo + ")";
      }
      // The empty setter lets a deserializer assign the value without error. The getter still
      // recomputes it from SoldTo and ShipTo.
      set { }
    }

    public string SystemFullName { get { return LocationFullName + ", " + SystemName + " [" + SerialNo + "]"; } set { } }
    public string SystemName
    {
      get { return mSystemName; }
      set
      {
        if (value != mSystemName)
        {
          mSystemName = value;
          OnPropertyChanged("SystemName");
        }
      }
    }

    public string District
    {
      get { return mDistrict; }
      set
      {
        if (value != mDistrict)
        {
          mDistrict = value;
          OnPropertyChanged("District");
        }
      }
    }

    public string Territory
    {
      get { return mTerritory; }
      set
      {
        if (value != mTerritory)
        {
          mTerritory = value;
          OnPropertyChanged("Territory");
        }
      }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public ControllerTechnologyType? ControllerTechnologyType
    {
      get { return mControllerTechnologyType; }
      set
      {
        if (value != mControllerTechnologyType)
        {
          mControllerTechnologyType = value;
          OnPropertyChanged("ControllerTechnologyType");
        }
      }
    }

    public string OtherControllerTechnologyType
    {
      get { return mOtherControllerTechnologyType; }
      set
      {
        if (value != mOtherControllerTechnologyType)
        {
          mOtherControllerTechnologyType = value;
          OnPropertyChanged("OtherControllerTechnologyType");
        }
      }
    }

    /// <summary>
    /// Set from the management source by one constructor and fixed at -1 by the energy constructor.
    /// </summary>
    public int? ControllerId
    {
      get { return mControllerId; }
      set
      {
        if (value != mControllerId)
        {
          mControllerId = value;
          OnPropertyChanged("ControllerId");
        }
      }
    }

    /// <summary>
    /// The comparison is lifted over the nullable type, so a change from null to a value, or back
    /// to null, also raises the event.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public TriState? CustomerNetworkConnected
    {
      get { return mCustomerNetworkConnected; }
      set
      {
        if (value != mCustomerNetworkConnected)
        {
          mCustomerNetworkConnected = value;
          OnPropertyChanged("CustomerNetworkConnected");
        }
      }
    }

    public bool IsEthernetConnected
    {
      get { return mIsEthernetConnected; }
      set
      {
        if (value != mIsEthernetConnected)
        {
          mIsEthernetConnected = value;
          OnPropertyChanged("IsEthernetConnected");
        }
      }
    }

    public bool IsDigitalInputConnected
    {
      get { return mIsDigitalInputConnected; }
      set
      {
        if (value != mIsDigitalInputConnected)
        {
          mIsDigitalInputConnected = value;
          OnPropertyChanged("IsDigitalInputConnected");
        }
      }
    }

    public bool IsAnalogOutputConnected
    {
      get { return mIsAnalogOutputConnected; }
      set
      {
        if (value != mIsAnalogOutputConnected)
        {
          mIsAnalogOutputConnected = value;
          OnPropertyChanged("IsAnalogOutputConnected");
        }
      }
    }

    public bool IsAnalogInputConnected
    {
      get { return mIsAnalogInputConnected; }
      set
      {
        if (value != mIsAnalogInputConnected)
        {
          mIsAnalogInputConnected = value;
          OnPropertyChanged("IsAnalogInputConnected");
        }
      }
    }

    public bool IsModbusTcpConnected
    {
      get { return mIsModbusTcpConnected; }
      set
      {
        if (value != mIsModbusTcpConnected)
        {
          mIsModbusTcpConnected = value;
          OnPropertyChanged("IsModbusTcpConnected");
        }
      }
    }

    public bool IsModbus485Connected
    {
      get { return mIsModbus485Connected; }
      set
      {
        if (value != mIsModbus485Connected)
        {
          mIsModbus485Connected = value;
          OnPropertyChanged("IsModbus485Connected");
        }
      }
    }

    public bool IsModbus232Connected
    {
      get { return mIsModbus232Connected; }
      set
      {
        if (value != mIsModbus232Connected)
        {
          mIsModbus232Connected = value;
          OnPropertyChanged("IsModbus232Connected");
        }
      }
    }

    public bool IsUnknownConnected
    {
      get { return mIsUnknownConnected; }
      set
      {
        if (value != mIsUnknownConnected)
        {
          mIsUnknownConnected = value;
          OnPropertyChanged("IsUnknownConnected");
        }
      }
    }

    /// <summary>
    /// Three states: null is distinct from false and is treated as a change when either one
    /// replaces it.
    /// </summary>
    public bool? IsControllerCriticalToCustomerOps
    {
      get { return mIsControllerCriticalToCustomerOps; }
      set
      {
        if (value != mIsControllerCriticalToCustomerOps)
        {
          mIsControllerCriticalToCustomerOps = value;
          OnPropertyChanged("IsControllerCriticalToCustomerOps");
        }
      }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public CustomerSecurityReview? CustomerSecurityReview
    {
      get { return mCustomerSecurityReview; }
      set
      {
        if (value != mCustomerSecurityReview)
        {
          mCustomerSecurityReview = value;
          OnPropertyChanged("CustomerSecurityReview");
        }
      }
    }

    /// <summary>
    /// Not nullable, so a new instance holds the enum's default value until it is assigned.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public DeletionReason DeletionReason
    {
      get { return mDeletionReason; }
      set
      {
        if (value != mDeletionReason)
        {
          mDeletionReason = value;
          OnPropertyChanged("DeletionReason");
        }
      }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public ControllerApplication? ControllerApplication
    {
      get { return mControllerApplication; }
      set
      {
        if (value != mControllerApplication)
        {
          mControllerApplication = value;
          OnPropertyChanged("ControllerApplication");
        }
      }
    }

    public string OtherDeletionReason
    {
      get { return mOtherDeletionReason; }
      set
      {
        if (value != mOtherDeletionReason)
        {
          mOtherDeletionReason = value;
          OnPropertyChanged("OtherDeletionReason");
        }
      }
    }

    public bool IsDirty
    {
      get { return mIsDirty; }
      set
      {
        if (value != mIsDirty)
        {
          mIsDirty = value;
          OnPropertyChanged("IsDirty");
        }
      }
    }

    public bool IsNew
    {
      get { return mIsNew; }
      set
      {
        if (value != mIsNew)
        {
          mIsNew = value;
          OnPropertyChanged("IsNew");
        }
      }
    }

    /// <summary>
    /// Excluded from JSON and settable only inside the class. It is filled by the two source
    /// constructors, so a deserialized instance holds DateTime.MinValue.
    /// </summary>
    [JsonIgnore]
    public DateTime EnvisionChangedOn { get; private set; }
    public bool NeedUserUpdate
    {
      get { return mNeedUserUpdate; }
      set
      {
        if (value != mNeedUserUpdate)
        {
          mNeedUserUpdate = value;
          OnPropertyChanged("NeedUserUpdate");
        }
      }
    }

    /// <summary>
    /// Derived on each read, for example "Cma-&lt;ControllerType&gt;-S100". The empty setter
    /// discards stored values, so changing AppId, ControllerType or SerialNo changes the document's
    /// Id.
    /// </summary>
    public override string Id
    {
      get { return $"{AppId}-{ControllerType}-{SerialNo}"; }
      set { }
    }

    /// <summary>
    /// Groups every serial number of one controller type under the same application into one
    /// partition.
    /// </summary>
    public override string PartitionBy
    {
      get { return $"{AppId}-{ControllerType}"; }
      set { }
    }

    public string ControllerRepresentative
    {
      get { return mControllerRepresentative; }
      set
      {
        if (value != mControllerRepresentative)
        {
          mControllerRepresentative = value;
          OnPropertyChanged("ControllerRepresentative");
        }
      }
    }

    /// <summary>
    /// Along with ModbusToPlcOrDcs and InternetViaCustomer, this is overwritten by
    /// UpdateFromPhaseOne.
    /// </summary>
    public bool? AnalogOrDigital
    {
      get { return mAnalogOrDigital; }
      set
      {
        if (value != mAnalogOrDigital)
        {
          mAnalogOrDigital = value;
          OnPropertyChanged("AnalogOrDigital");
        }
      }
    }

    public bool? ModbusToPlcOrDcs
    {
      get { return mModbusToPlcOrDcs; }
      set
      {
        if (value != mModbusToPlcOrDcs)
        {
          mModbusToPlcOrDcs = value;
          OnPropertyChanged("ModbusToPlcOrDcs");
        }
      }
    }

    public bool? ModbusSegregated
    {
      get { return mModbusSegregated; }
      set
      {
        if (value != mModbusSegregated)
        {
          mModbusSegregated = value;
          OnPropertyChanged("ModbusSegregated");
        }
      }
    }

    public bool? ModbusRemoteAccess
    {
      get { return mModbusRemoteAccess; }
      set
      {
        if (value != mModbusRemoteAccess)
        {
          mModbusRemoteAccess = value;
          OnPropertyChanged("ModbusRemoteAccess");
        }
      }
    }

    public bool? InternetViaCustomer
    {
      get { return mInternetViaCustomer; }
      set
      {
        if (value != mInternetViaCustomer)
        {
          mInternetViaCustomer = value;
          OnPropertyChanged("InternetViaCustomer");
        }
      }
    }

    public bool? InternetSegregated
    {
      get { return mInternetSegregated; }
      set
      {
        if (value != mInternetSegregated)
        {
          mInternetSegregated = value;
          OnPropertyChanged("InternetSegregated");
        }
      }
    }

    public bool? InternetRemoteAccess
    {
      get { return mInternetRemoteAccess; }
      set
      {
        if (value != mInternetRemoteAccess)
        {
          mInternetRemoteAccess = value;
          OnPropertyChanged("InternetRemoteAccess");
        }
      }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public TriState? ContractInPlace
    {
      get { return mContractInPlace; }
      set
      {
        if (value != mContractInPlace)
        {
          mContractInPlace = value;
          OnPropertyChanged("ContractInPlace");
        }
      }
    }

    /// <summary>
    /// Folds the individual connection flags into three summary answers. For example, if only the
    /// Modbus RS-485 flag is set, ModbusToPlcOrDcs becomes true, AnalogOrDigital becomes false, and
    /// InternetViaCustomer mirrors IsEthernetConnected.
    /// </summary>
    public void UpdateFromPhaseOne()
    {
      // The null check must come first because casting a null nullable enum to int throws. The
      // comparison uses the underlying numeric value of the TriState.
      if (CustomerNetworkConnected != null && (int)CustomerNetworkConnected != 2)
      {
        ModbusToPlcOrDcs = IsModbusTcpConnected || IsModbus485Connected || IsModbus232Connected;
        AnalogOrDigital = IsAnalogInputConnected || IsAnalogOutputConnected || IsDigitalInputConnected;
        InternetViaCustomer = IsEthernetConnected;
      }
      else
      {
        // When the network answer is missing or equal to 2, all three summaries are reset to null
        // rather than left with earlier values.
        InternetViaCustomer = null;
        AnalogOrDigital = null;
        ModbusToPlcOrDcs = null;
      }
    }

    /// <summary>
    /// Used directly by deserialization and chained by the other constructors, so the document
    /// type, version and AppId "Cma" are always set first.
    /// </summary>
    public ManagedController()
    {
      DocumentType = DocumentTypeName;
      Version = mCurrentVersion;
      AppId = "Cma";
      // Assigned to the field directly, so no PropertyChanged event is raised during construction.
      mNeedUserUpdate = false;
    }

    public ManagedController(ControllerType controllerType, string serialNo) : this()
    {
      ControllerType = controllerType;
      SerialNo = serialNo;
    }

    /// <summary>
    /// Builds a record from management data and a facility lookup. The facility's Label passes
    /// through the LocationFullName parser.
    /// </summary>
    public ManagedController(ControllerForMgmt controllerInfo, HierSearchResult facilityInfo)
      : this(controllerInfo.ControllerType, controllerInfo.SerialNo)
    {
      ControllerTypeWithChildren = ControllerType.ToString();
      FacilityId = facilityInfo.Id;
      LocationFullName = facilityInfo.Label;
      SystemName = controllerInfo.SystemName;
      ControllerTechnologyType = controllerInfo.ConTechId;
      ControllerId = controllerInfo.ControllerId;
      EnvisionChangedOn = controllerInfo.ChangedOn;
      ControllerRepresentative = controllerInfo.Rep;
      // Flags the new record as awaiting user input without raising an event.
      mNeedUserUpdate = true;
    }

    /// <summary>
    /// Builds a record from an energy controller. Both ControllerType.Value and
    /// ControllerTechnologyType.Value throw if those nullable values are null.
    /// </summary>
    public ManagedController(Energy.EnergyController controllerInfo)
      : this(controllerInfo.ControllerType.Value, controllerInfo.SerialNo)
    {
      // The site id is negated and stored as FacilityId, so 42 becomes -42, which
      // CopyNonAppControlledValuesTo treats as having no facility.
      FacilityId = -controllerInfo.SiteId;
      LocationFullName = controllerInfo.Site.DisplayName;
      SystemName = controllerInfo.ControllerName;
      ControllerTechnologyType = controllerInfo.ControllerTechnologyType.Value;
      if(string.IsNullOrEmpty(controllerInfo.OtherControllerTechnologyType) == false)
        OtherControllerTechnologyType = controllerInfo.OtherControllerTechnologyType;
      ControllerId = -1;
      // Takes the later of the two timestamps. When they are equal, Created is used.
      EnvisionChangedOn = controllerInfo.LastDataUpdated > controllerInfo.Created
        ? controllerInfo.LastDataUpdated
        : controllerInfo.Created;
      // Territory is not set here, which is consistent with the rule in
      // CopyNonAppControlledValuesTo that a non-positive FacilityId has no territory.
      District = controllerInfo.Site.District;
      mNeedUserUpdate = true;
    }

    // Create the OnPropertyChanged method to raise the event
    protected void OnPropertyChanged(string propertyName)
    {
      // Copies the delegate to a local first, so a subscriber removed by another thread between
      // the null check and the call cannot cause a null invocation.
      PropertyChangedEventHandler handler = PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
