/*
 * Gathers app-wide values in one static class: bare file names for locally stored data, sync
 * timing, alert text, a date format, feature flags, and endpoint, client id and return URI
 * strings. The region fields read AppSettingsManager.Settings during type initialization, so the
 * embedded resource is parsed then, and an absent key or a failed load leaves a field as an empty
 * string rather than throwing. Apart from the two derived return URIs, the settings-backed fields
 * are not readonly, so assigning one changes what every later reader sees.
 */
namespace Bratero.EnvisionApps.Library.AppCore
{
    public static class GlobalSettings
    {
        public const string NEWVERSION_ALERT = "A new version of this application is available. Please update to the new version now.";
        /// <summary>
        /// Bare file names with no directory part, one per kind of stored data; ASSETS is stored as
        /// contextpoints.txt despite its name.
        /// </summary>
        public const string USERSTORAGE = "user.txt";
        public const string ACCOUNTSSTORAGE = "accounts.txt";
        public const string PROJECTSSTORAGE = "projects.txt";
        public const string LASTSYNCDATESTORAGE = "lastsyncdate.txt";
        public const string CURRENCYSTORAGE = "currency.txt";
        public const string RECENTLYVIEWEDSTORAGE = "recentlyviewed.txt";
        public const string ASSETS = "contextpoints.txt";
        public const string USAGETRACKINGLOGS = "usagetrackinglogs.txt";
        public const string FEEDBACK = "feedback.txt";
        public const uint AUTO_SYNC_INTERVAL_IN_MINUTES = 15;
        /// <summary>
        /// Computed at compile time from the minutes value: 1000 ms x 60 s x 15 min = 900000 ms, so
        /// changing the minutes constant keeps both in step.
        /// </summary>
        public const uint AUTO_SYNC_INTERVAL_IN_MILLISECONDS = (1000 * 60 * AUTO_SYNC_INTERVAL_IN_MINUTES);
        public const string STATEMANAGEMENTSTORAGE = "appstate.txt";
        /// <summary>
        /// A .NET custom format string: month/day/year with a 12-hour clock and an AM/PM
        /// designator.
        /// </summary>
        public const string BRATERO_DATETIME_FORMAT = "MM/dd/yyyy hh:mm tt";
        /// <summary>
        /// Composite format string whose {0} sits directly after 'address', so the argument must
        /// carry its own leading space or punctuation; an empty argument gives 'email address in'.
        /// </summary>
        public const string NO_USER_EXISTS_ALERT = "We could not find your email address{0} in MyVelrirel.com, so we are unable to proceed. Please contact your sales representative.";
        public const string READINGCOLLECTIONSTORAGE = "readings.txt";
        public const string OFFLINESTORAGE = "offlinemodel.txt";
        public const string HISTORICALREADINGSINFO = "historicalreadingsinfo.txt";
        public const string PARAMETERIMAGE = "parameterimages.txt";
        public const string PARAMETERBACKGROUNDIMAGE = "parameterbackgroundimages.txt";
        public const string AUTOMATCINVENTORYREADINGS = "automaticinventoryreadings.txt";
        public const int DISPLAYMAXHISTORICALREADINGSCOUNT = 3;

        /// <summary>
        /// Monitoring the state of the b2c feature flags
        /// </summary>
        public static bool IsAlarmB2CEnable { get; set; } = true;
        public static bool IsEdataB2CEnable { get; set; } = true;

        #region "ImpersonateId"
        /// <summary>
        /// Zero until set, and shared by every caller in the process.
        /// </summary>
        public static int ImpersonateId { get; set; }
        #endregion

        #region ""B2C""

        /// <summary>
        /// Each settings-backed field calls the indexer once while the class initializes; only the
        /// text before any colon in the key is looked up, and a missing entry yields an empty
        /// string.
        /// </summary>
        public static string ONPREM_API_URL_B2C = AppSettingsManager.Settings["ONPREM_API_URL_B2C"];
        public static string CREDENTIAL_AUTHORITY_B2C = AppSettingsManager.Settings["CREDENTIAL_AUTHORITY_B2C"];

        public static string CREDENTIAL_RESOURCE_ID_B2C = AppSettingsManager.Settings["CREDENTIAL_RESOURCE_ID_B2C"];
        public static string CREDENTIAL_NATIVE_CLIENT_ID_B2C = AppSettingsManager.Settings["CREDENTIAL_NATIVE_CLIENT_ID_B2C"];

        public static string CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C"];

        public static readonly string EDATA_CREDENTIAL_RETURN_URI_B2C = $"msal{CREDENTIAL_NATIVE_CLIENT_ID_B2C}://auth";
        /// <summary>
        /// Same derivation and ordering rule, using the controller app client id declared above.
        /// </summary>
        public static readonly string CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C = $"msal{CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C}://auth";

        public static string CONTROLLERAPP_CREDENTIAL_RESOURCE_ID_B2C = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_RESOURCE_ID_B2C"];
        public static string CONTROLLERAPP_API_URL_B2C = AppSettingsManager.Settings["CONTROLLERAPP_API_URL_B2C"];

        #endregion

        #region "GENERAL"
        public static string CREDENTIAL_AUTHORITY = AppSettingsManager.Settings["CREDENTIAL_AUTHORITY"];
        public static string CREDENTIAL_RETURN_URI = AppSettingsManager.Settings["CREDENTIAL_RETURN_URI"];
        public static string EDATA_CREDENTIAL_RETURN_URI_ANDROID = AppSettingsManager.Settings["EDATA_CREDENTIAL_RETURN_URI_ANDROID"];
        public static string EDATA_CREDENTIAL_RETURN_URI_IOS = AppSettingsManager.Settings["EDATA_CREDENTIAL_RETURN_URI_IOS"];
        public static string TCO_CREDENTIAL_RETURN_URI_UWP = AppSettingsManager.Settings["TCO_CREDENTIAL_RETURN_URI_UWP"];
        public static string CONTROLLERAPP_CREDENTIAL_RETURN_URI_ANDROID = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_RETURN_URI_ANDROID"];
        public static string CONTROLLERAPP_CREDENTIAL_RETURN_URI_IOS = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_RETURN_URI_IOS"];

        public static string CREDENTIAL_RESOURCE_ID = AppSettingsManager.Settings["CREDENTIAL_RESOURCE_ID"];
        public static string CONTROLLERAPP_CREDENTIAL_RESOURCE_ID = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_RESOURCE_ID"];
        public static string LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID = AppSettingsManager.Settings["LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID"];
        public static string LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID_B2C = AppSettingsManager.Settings["LITECONFIGURATORAPP_CREDENTIAL_RESOURCE_ID_B2C"];
        public static string CREDENTIAL_NATIVE_CLIENT_ID = AppSettingsManager.Settings["CREDENTIAL_NATIVE_CLIENT_ID"];
        public static string CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID = AppSettingsManager.Settings["CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID"];

        public static string LOGIN_INSTRUCTIONS_URL = AppSettingsManager.Settings["LOGIN_INSTRUCTIONS_URL"];
        public static string API_URL = AppSettingsManager.Settings["API_URL"];
        public static string ONPREM_API_URL = AppSettingsManager.Settings["ONPREM_API_URL"];
        public static string CONTROLLERAPP_API_URL = AppSettingsManager.Settings["CONTROLLERAPP_API_URL"];
        public static string LITECONFIGURATORAPP_API_URL = AppSettingsManager.Settings["LITECONFIGURATORAPP_API_URL"];
        public static string LITECONFIGURATORAPP_API_URL_B2C = AppSettingsManager.Settings["LITECONFIGURATORAPP_API_URL_B2C"];

        public static string GOOGLE_PLAYSTORE_URL = AppSettingsManager.Settings["GOOGLE_PLAYSTORE_URL"];
        public static string ALARMMANAGER_APPLE_APPSTOREURL = AppSettingsManager.Settings["ALARMMANAGER_APPLE_APPSTOREURL"];
        public static string EDATA_APPLE_APPSTOREURL = AppSettingsManager.Settings["EDATA_APPLE_APPSTOREURL"];
        public static string APPSTORE_URL = AppSettingsManager.Settings["APPSTORE_URL"];
        public static string IOS_KEYCHAIN_SECURITY_GROUP = AppSettingsManager.Settings["IOS_KEYCHAIN_SECURITY_GROUP"];
        public static string USERVOICE_ALARMSAPP_SOURCE_URL = AppSettingsManager.Settings["USERVOICE_ALARMSAPP_SOURCE_URL"];
        public static string USERVOICE_MDEAPP_SOURCE_URL = AppSettingsManager.Settings["USERVOICE_MDEAPP_SOURCE_URL"];
        #endregion

        #region "CMV"
        /// <summary>
        /// The resource key is spelled exactly like the field name, and JObject keys match
        /// case-sensitively, so the two must change together or the lookup returns an empty string.
        /// </summary>
        public static string CmvProjevtCrmLink = AppSettingsManager.Settings["CmvProjevtCrmLink"];
        #endregion

        /// <summary>
        /// Typed as object, so callers cast it to their platform's view controller type; it is null
        /// until assigned.
        /// </summary>
        public static object RootViewController { get; set; }
    }
}
