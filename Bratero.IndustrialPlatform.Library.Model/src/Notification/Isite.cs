/*
 * Groups a corporate account's name and enabled flag with its enterprise and site notification
 * settings, plus two single-value wrappers for a corporate account id and a data source name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification;

public class CorporateAccount
{
    public string CorporateAccountName { get; set; }
    public bool IsEnabled { get; set; }
    public FEDNotifications EnterpriseNotifications { get; set; }
    public FEDSiteNotifications SiteNotifications { get; set; }
}

public class CorporateIdList
{
    /// <summary>
    /// The constructor is the only way to build this wrapper, so every instance is created with its
    /// id already supplied.
    /// </summary>
    public CorporateIdList(long _corporateAccntId) => corporateAccntId = _corporateAccntId;
    public long corporateAccntId { get; set; }
}

public class DataSourceList
{
    public DataSourceList(string _datasourceName) => datasourceName = _datasourceName;
    public string datasourceName { get; set; }
}
