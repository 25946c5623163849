using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.Services
{
    /// <summary>
    /// Provides aggregation of <see cref="INavigationParameters"/> methods.
    /// </summary>
    public interface INavigationParametersInternal
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        /// <summary>
        /// The value is read back as T, so it must be fetched with the same type that was added.
        /// </summary>
        T GetValue<T>(string key);
    }

    /// <summary>
    /// Provides the results to INavigationService asynchronous methods.
    /// </summary>
    public interface INavigationResult
    {
        /// <summary>
        /// Gets or sets the success.
        /// </summary>
        /// <value>The success.</value>
        bool Success { get; set; }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>The exception.</value>
        Exception Exception { get; set; }
    }

    /// <summary>
    /// Indicates the mode of navigation.
    /// </summary>
    public enum NavigationMode
    {
        /// <summary>
        /// Navigating back.
        /// </summary>
        Back,

        /// <summary>
        /// Navigating to a new page.
        /// </summary>
        New
    }
}
