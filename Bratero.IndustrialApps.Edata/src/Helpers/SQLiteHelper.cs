/*
 * Holds one shared async SQLite connection in a static field and creates the offline database's
 * eleven entity tables. Whichever of InitializeOfflineDB or CreateTables runs first opens the
 * connection with its path; paths passed later are ignored. The lock-guarded Instance property
 * returns a singleton object, but the connection lives in the static DB field, not on that object.
 */
using SQLite;
using Bratero.IndustrialApps.Edata.Entities;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public sealed class SQLiteHelper
    {
        #region singlton implementation

        //singlton implementation
        public static SQLiteHelper Instance
        {
            get
            {
                // The lock makes the null check and creation one step, so concurrent first reads
                // get the same instance.
                lock (dblock)
                {
                    if (instance == null)
                    {
                        instance = new SQLiteHelper();
                    }

                    return instance;
                }
            }
        }

        static readonly object dblock = new object();
        #endregion singlton implementation

        public SQLiteHelper()
        {

        }

        #region singlton initialization
        static SQLiteHelper instance = null;
        public static SQLiteAsyncConnection DB;
        #endregion

        public static void InitializeOfflineDB(string dbPath)
        {
            if (DB == null)
            {
                DB = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
            }
        }

        public static void CreateTables(string dbPath)
        {
            lock (dblock)
            {
                if (DB == null)
                {
                    DB = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
                }

                // Wait() blocks until each table exists, so all tables are ready when CreateTables
                // returns; a failure surfaces as an AggregateException.
                DB.CreateTableAsync<EdataUserEntity>().Wait();
                DB.CreateTableAsync<EdataPermissionEntity>().Wait();
                DB.CreateTableAsync<EdataSitesEntity>().Wait();
                DB.CreateTableAsync<EdataSubConfigurationEntity>().Wait();
                DB.CreateTableAsync<EdataMeasurementContextPointEntity>().Wait();
                DB.CreateTableAsync<EdataMeasurementEntity>().Wait();
                DB.CreateTableAsync<EdataMeasurementOptionsEntity>().Wait();
                DB.CreateTableAsync<EdataMeasurementInstanceCalculationMapsEntity>().Wait();
                DB.CreateTableAsync<EdataContextPointAnnotationEntity>().Wait();
                DB.CreateTableAsync<EdataMeasurementReadingEntity>().Wait();
                DB.CreateTableAsync<EdataSyncActionEntity>().Wait();


            }
        }
    }
}
