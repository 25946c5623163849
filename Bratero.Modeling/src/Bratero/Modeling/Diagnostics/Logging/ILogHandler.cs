namespace Bratero.Modeling.Diagnostics.Logging
{
    /// <summary>
    /// Interface that describes the contract between the Shared Logging library client and the Logger class).
    /// </summary>
    public interface ILogHandler
    {
        /// <summary>
        /// Writes the message by given input parameters.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        void Write(Level level, string source, string format, params object[] args);

        /// <summary>
        /// Method to write the log message in a secondary log file.
        /// The reason for providing this over-rided method is that Application Log Files should only record start-up issues while Data issues are recorded in the secondary log file.
        /// Example of Log file issues -WCF error, webagent calculation error, EAC crash.
        /// Example of secondary log issues- EOS did not converge for a water composition, Concentration cycle restrictions etc.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="source">The source.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        void WriteInSecondaryLogFile(Level level, string source, string format, params object[] args);
    }
}
