namespace Bratero.Modeling.Diagnostics.Logging
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Logging singleton class.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Gets or sets the log handler.
        /// </summary>
        /// <value>
        /// The log handler.
        /// </value>
        public static ILogHandler LogHandler { get; set; }

        /// <summary>
        /// Writes the level.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void Write(Level level, string source, string format, params object[] args)
        {
            // With no handler set, every call is silently dropped, including the timing writes
            // below.
            if (LogHandler != null)
            {
                try
                {
                    LogHandler.Write(level, ValidateSource(source), format, args);
                }
                catch (Exception exception)
                {
                    // The fallback write sits outside the try, so if the handler fails again here
                    // the exception reaches the caller.
                    LogHandler.Write(Level.Error, "Default", "{0}", exception);
                }
            }
        }

        /// <summary>
        /// Method to write the log message in a secondary log file.
        /// The reason for providing this over-rided method is that Application Log Files should only record start-up issues while Data issues are recorded in the secondary log file.
        /// Example of Log file issues -WCF error, webagent calculation error, EAC crash.
        /// Example of secondary log issues- EOS did not converge for a water composition, Concentration cycle restrictions etc.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void WriteInSecondaryLogFile(Level level, string source, string format, params object[] args)
        {
            if (LogHandler != null)
            {
                try
                {
                    LogHandler.WriteInSecondaryLogFile(level, ValidateSourceForSecondaryLog(source), format, args);
                }
                catch (Exception exception)
                {
                    // Same as Write: the error goes back to the secondary log, and a second
                    // failure is not caught.
                    LogHandler.WriteInSecondaryLogFile(Level.Error, "SecondaryLog", "{0}", exception);
                }
            }
        }

        /// <summary>
        /// Times the study.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="messageFormat">The message format.</param>
        /// <param name="action">The action.</param>
        public static void TimeStudy(Level level, string source, string messageFormat, Action action)
        {
            Stopwatch stopwatch = new Stopwatch();

            try
            {
                // Restart on a new Stopwatch starts it from zero.
                stopwatch.Restart();
                action.Invoke();
            }
            finally
            {
                stopwatch.Stop();
                // Only the elapsed time is passed as argument {0}, so messageFormat must contain
                // {0} to show it, e.g. "Solve took {0}" gives "Solve took 42 ms".
                Write(level, source, messageFormat, string.Format("{0} ms", stopwatch.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Times the study.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="data">The data.</param>
        /// <param name="action">The action.</param>
        public static void TimeStudy(Level level, string source, object data, Action action)
        {
            Stopwatch stopwatch = new Stopwatch();

            try
            {
                stopwatch.Restart();
                action.Invoke();
            }
            finally
            {
                stopwatch.Stop();
                // Elapsed is a TimeSpan and fills {0}; data is passed as {1}, which this "{0}"
                // format never shows.
                Write(level, source, "{0}", stopwatch.Elapsed, data);
            }
        }

        /// <summary>
        /// Times the study.
        /// </summary>
        /// <typeparam name="T">T type</typeparam>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="messageFormat">The message format.</param>
        /// <param name="action">The action.</param>
        /// <returns> generic type</returns>
        public static T TimeStudy<T>(Level level, string source, string messageFormat, Func<T> action)
        {
            Stopwatch stopwatch = new Stopwatch();

            try
            {
                stopwatch.Restart();
                return action.Invoke();
            }
            finally
            {
                stopwatch.Stop();
                // The time is written from finally, so it is logged even when the action throws,
                // and the exception still propagates.
                Write(level, source, messageFormat, string.Format("{0} ms", stopwatch.ElapsedMilliseconds));
            }
        }

        private static string ValidateSource(string source)
        {
            // Null or empty sources are mapped to "Default" so handlers always get a name.
            if (string.IsNullOrEmpty(source))
            {
                return "Default";
            }

            return source;
        }

        private static string ValidateSourceForSecondaryLog(string source)
        {
            // Uses "SecondaryLog" so data-issue entries with no source stay distinguishable from
            // main-log ones.
            if (string.IsNullOrEmpty(source))
            {
                return "SecondaryLog";
            }

            return source;
        }
    }
}
