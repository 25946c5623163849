namespace Bratero.IndustrialApps.Edata.Helpers
{
    /// <summary>
    /// EdataLogEventDBHelper
    /// </summary>
    public static class EdataLogEventDBHelper
    {
        /// <summary>
        /// Holds the EdataLogSqliteConnection instance.
        /// </summary>
        private static EdataLogSqliteConnection instance;

        /// <summary>
        /// Gets the instance..
        /// </summary>
        public static EdataLogSqliteConnection Instance
        {
            // Lazy creation with no lock; two threads reaching this at the same moment could each
            // build a connection.
            get
            {
                if (instance == null)
                {
                    instance = new EdataLogSqliteConnection();
                }

                return instance;
            }
        }
    }
}
