/*
 * Holds one static async SQLite connection for offline data and creates its tables.
 * InitializeOfflineDB and CreateTables open the connection at the given path only if none exists
 * yet, so a different path passed later is ignored. CreateTables then ensures each entity table
 * exists, blocking until each step finishes.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using SQLite;


namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public sealed class SQLiteHelper
    {
        /// <summary>
        /// Instance is a lazy singleton guarded by dblock, but the connection and table methods are
        /// static and never touch it.
        /// </summary>
        public static SQLiteHelper Instance {
            get
            {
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

        public SQLiteHelper() { }

        public static SQLiteAsyncConnection DB;

        public static void InitializeOfflineDB(string dbPath)
        {
            if (DB == null)
            {
                DB = new SQLiteAsyncConnection(dbPath);
            }
        }

        public static void CreateTables(string dbPath)
        {

            lock (dblock)
            {
                if (DB == null)
                {
                    DB = new SQLiteAsyncConnection(dbPath);
                }

                // Wait blocks the calling thread until each table exists, so tables are created
                // one at a time in the order of these lines.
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

        /// <summary>
        /// This is the single lock shared by singleton creation and table setup.
        /// </summary>
        private static readonly object dblock = new object();
        private static SQLiteHelper instance = null;
    }

}
