/*
 * Models a TCO project record whose setters raise PropertyChanged only when the new value differs
 * from the stored one, so bound views refresh only on real changes. Both full constructors assign
 * values through these setters. They then derive PartitionBy from the account context point id as
 * text, and the second constructor also sets SiteContextPointId. CmvProject is a plain
 * auto-property and sends no change notification.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Crm;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Tco;

public class TcoProject : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Passes the property name to any subscribed handlers; the null-conditional call makes this a
    /// no-op when nobody is subscribed.
    /// </summary>
    protected void OnPropertyChanged(string name)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    private Guid mId = Guid.Empty;
    /// <summary>
    /// Newtonsoft.Json reads and writes this property under the lower-case name "id".
    /// </summary>
    [JsonProperty("id")]
    public Guid Id
    {
        get { return mId; }
        set
        {
            // Assigning the current value again raises no event, so re-setting the same id is
            // silent.
            if (mId != value)
            {
                mId = value;
                OnPropertyChanged("Id");
            }
        }
    }

    private string mName = "";
    public string Name
    {
        get { return mName; }
        set
        {
            if (mName != value)
            {
                mName = value;
                OnPropertyChanged("Name");
            }
        }
    }

    private UserLight mCreatedBy = null;
    public UserLight CreatedBy
    {
        get { return mCreatedBy; }
        set
        {
            // This uses reference comparison unless UserLight overloads !=, so a different
            // instance holding equal data still counts as a change.
            if( mCreatedBy != value)
            {
                mCreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }
    }

    private Int64 mCreatedById = 0;
    /// <summary>
    /// The backing field is mCreatedById, while the property and its notification name are both
    /// CreateById; listeners must match on "CreateById".
    /// </summary>
    public Int64 CreateById
    {
        get { return mCreatedById; }
        set
        {
            if (mCreatedById != value)
            {
                mCreatedById = value;
                OnPropertyChanged("CreateById");
            }
        }
    }

    private Int64 mAccountContextPointId = 0;
    public Int64 AccountContextPointId
    {
        get { return mAccountContextPointId; }
        set
        {
            if (mAccountContextPointId != value)
            {
                mAccountContextPointId = value;
                OnPropertyChanged("AccountContextPointId");
            }
        }
    }

    private Int64 mSiteContextPointId = 0;
    public Int64 SiteContextPointId
    {
        get { return mSiteContextPointId; }
        set
        {
            if (mSiteContextPointId != value)
            {
                mSiteContextPointId = value;
                OnPropertyChanged("SiteContextPointId");
            }
        }
    }

    private Guid mAccountGuid = Guid.Empty;
    public Guid AccountGuid
    {
        get { return mAccountGuid; }
        set
        {
            if (mAccountGuid != value)
            {
                mAccountGuid = value;
                OnPropertyChanged("AccountGuid");
            }
        }
    }

    private Guid mLatestVersion = Guid.Empty;
    public Guid LatestVersion
    {
        get { return mLatestVersion; }
        set
        {
            if (mLatestVersion != value)
            {
                mLatestVersion = value;
                OnPropertyChanged("LatestVersion");
            }
        }
    }

    /// <summary>
    /// Null by default; both full constructors set it to the account context point id as text, so
    /// 1234 becomes "1234".
    /// </summary>
    private string mPartitionBy = null;
    public string PartitionBy
    {
        get { return mPartitionBy; }
        set
        {
            if (mPartitionBy != value)
            {
                mPartitionBy = value;
                OnPropertyChanged("PartitionBy");
            }
        }
    }

    /// <summary>
    /// Defaults to Active, so a project built with the parameterless constructor starts out active.
    /// </summary>
    private TcoStatusType mStatusType = TcoStatusType.Active;
    public TcoStatusType StatusType
    {
        get { return mStatusType; }
        set
        {
            if (mStatusType != value)
            {
                mStatusType = value;
                OnPropertyChanged("StatusType");
            }
        }
    }

    /// <summary>
    /// Unlike the properties above, this one has no backing field and raises no PropertyChanged
    /// when it is replaced.
    /// </summary>
    public CmvProject CmvProject { get; set; }

    /// <summary>
    /// Leaves each field at its initializer: empty Guids, an empty name, zero ids, a null
    /// PartitionBy and Active status.
    /// </summary>
    public TcoProject() { }

    /// <summary>
    /// SiteContextPointId is not set here and stays 0.
    /// </summary>
    public TcoProject(Guid id, string name, UserLight createdBy, Int64 createdById, Int64 accountContextPointId, Guid accountGuid, Guid latestVersion, TcoStatusType statusType)
    {
        Id = id;
        Name = name;
        CreatedBy = createdBy;
        CreateById = createdById;
        AccountContextPointId = accountContextPointId;
        AccountGuid = accountGuid;
        LatestVersion = latestVersion;
        StatusType = statusType;
        // PartitionBy is never taken as an argument; it always mirrors accountContextPointId, so 0
        // gives "0".
        PartitionBy = Convert.ToString(accountContextPointId);
    }

    /// <summary>
    /// Matches the first constructor and sets SiteContextPointId last.
    /// </summary>
    public TcoProject(Guid id, string name, UserLight createdBy, Int64 createdById, Int64 accountContextPointId, Guid accountGuid, Guid latestVersion, TcoStatusType statusType, Int64 siteContextPointId)
    {
        Id = id;
        Name = name;
        CreatedBy = createdBy;
        CreateById = createdById;
        AccountContextPointId = accountContextPointId;
        AccountGuid = accountGuid;
        LatestVersion = latestVersion;
        StatusType = statusType;
        PartitionBy = Convert.ToString(accountContextPointId);
        SiteContextPointId = siteContextPointId;
    }
}
