namespace Bratero.Modeling.Diagnostics.Logging
{
    /// <summary>
    /// Trace levels for logging.
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// Don't write logs.
        /// </summary>
        None,

        /// <summary>
        /// Critical messages.
        /// </summary>
        Critical,

        /// <summary>
        /// Error messages.
        /// </summary>
        Error,

        /// <summary>
        /// Warning messages.
        /// </summary>
        Warning,

        /// <summary>
        /// Information messages.
        /// </summary>
        Information,

        /// <summary>
        /// Verbose messages.
        /// </summary>
        Verbose,
    }
}
