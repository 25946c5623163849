// Stand-in for the Prism.Navigation contracts (Prism.Forms): navigation service, parameters, and the
// interfaces pages and view models implement to take part in navigation.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Common;

namespace Prism.Navigation
{
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }

        int Count { get; }

        void Add(string key, object value);

        bool ContainsKey(string key);
    }

    public class NavigationParameters : ParametersBase, INavigationParameters
    {
        public NavigationParameters()
        {
        }

        public NavigationParameters(string query) : base(query)
        {
        }
    }

    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    public class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    public interface INavigationService
    {
        /// <summary>Navigates by path: "A/B" pushes A then B, "/A" replaces the whole app, "A?k=v" passes k.</summary>
        Task<INavigationResult> NavigateAsync(string name);

        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);

        Task<INavigationResult> GoBackAsync();

        Task<INavigationResult> GoBackToRootAsync();
    }

    /// <summary>Told when its page is left (OnNavigatedFrom) and when it is shown by navigation (OnNavigatedTo).</summary>
    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    /// <summary>Told before its page is shown (before a push, or before the page below comes back).</summary>
    public interface INavigatingAware
    {
        void OnNavigatingTo(INavigationParameters parameters);
    }

    /// <summary>
    /// Both navigation interfaces. Apps written for Prism 7.2+ implement only the INavigatedAware pair, so
    /// OnNavigatingTo has an empty default; a public OnNavigatingTo of the class still implements it.
    /// </summary>
    public interface INavigationAware : INavigatedAware, INavigatingAware
    {
        void INavigatingAware.OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }

    /// <summary>Told when its page leaves the navigation stack for good.</summary>
    public interface IDestructible
    {
        void Destroy();
    }
}
