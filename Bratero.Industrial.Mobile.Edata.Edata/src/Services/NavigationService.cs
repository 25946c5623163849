namespace Bratero.Industrial.Mobile.Edata.Edata.Services
{
    using Microsoft.Maui.Controls;
    using Prism.Common;
    using Prism.Navigation;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Navigaion service class
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly IServiceProvider _sp;
        private readonly INavigationService _pns;

        /// <summary>
        /// Gets an instance of the GlobalNavigationParameters
        /// </summary>
        private readonly GlobalNavigationParameters _globalParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationService" /> class.
        /// </summary>
        /// <param name="sp">Maui Service provider</param>
        /// <param name="pns">Prism Navigation Service</param>
        /// <param name="globalParameters">Global Navigation Parameters</param>
        public NavigationService(IServiceProvider sp, INavigationService pns, GlobalNavigationParameters globalParameters)
        {
            _sp = sp;
            _pns = pns;
            _globalParameters = globalParameters;
        }

        /// <summary>
        /// Navigates back to Previous view
        /// </summary>
        /// <param name="parameters">Navigation parameters</param>
        /// <param name="animate">Animate</param>
        /// <returns>Task object</returns>
        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool animate = false)
        {
            try
            {
                // This needs at least two pages on the MainPage navigation stack; with fewer, the
                // index is out of range and the error comes back as a failed NavigationResult.
                var toPage = Application.Current.MainPage.Navigation.NavigationStack[Application.Current.MainPage.Navigation.NavigationStack.Count - 2];
                var fromPage = Application.Current.MainPage.Navigation.NavigationStack[Application.Current.MainPage.Navigation.NavigationStack.Count - 1];

                // The page's type name serves as the Prism route, so pages must be registered
                // under their class names for this to resolve.
                var route = toPage.GetType().Name;

                // When parameters are given, going back is done by navigating forward to a new
                // instance of the previous page's type, and the current page is not popped.
                // Without parameters, the page is a plain pop.
                if (parameters != null)
                {
                    // The parameters are also stored globally, so the target page can read them
                    // even if it misses the navigation callback.
                    _globalParameters.CurrentParameters = parameters;
                    var navParam = new Prism.Navigation.NavigationParameters();
                    foreach (var item in parameters)
                    {
                        navParam.Add(item.Key, item.Value);
                    }

                    // A failed Prism navigation is reported back to the caller as a failure.
                    var navResult = await _pns.NavigateAsync(route, navParam);
                    if (!navResult.Success)
                    {
                        return new NavigationResult(false, navResult.Exception);
                    }
                }
                else
                {
                    await fromPage.Navigation.PopAsync();
                }
            }
            catch (Exception e)
            {
                return new NavigationResult(false, e);
            }

            return new NavigationResult(true);
        }

        /// <summary>
        /// Go Back Async
        /// </summary>
        /// <param name="parameters">parameters</param>
        /// <returns>Task object</returns>
        public Task<Prism.Navigation.INavigationResult> GoBackAsync(Prism.Navigation.INavigationParameters parameters)
        {
            return _pns.GoBackAsync(parameters);
        }

        /// <summary>
        /// Go Back To Async
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="parameters">parameters</param>
        /// <returns>task</returns>
        public Task<Prism.Navigation.INavigationResult> GoBackToAsync(string name, Prism.Navigation.INavigationParameters parameters)
        {
            return _pns.GoBackToAsync(name, parameters);
        }

        /// <summary>
        /// GoBackToRootAsync Async
        /// </summary>
        /// <param name="parameters">parameters</param>
        /// <returns>Task object</returns>
        public Task<Prism.Navigation.INavigationResult> GoBackToRootAsync(Prism.Navigation.INavigationParameters parameters)
        {
            return _pns.GoBackToRootAsync(parameters);
        }

        /// <summary>
        /// Navigate Async
        /// </summary>
        /// <param name="uri">uri</param>
        /// <param name="parameters">parameters</param>
        /// <returns>Task</returns>
        public Task<Prism.Navigation.INavigationResult> NavigateAsync(Uri uri, Prism.Navigation.INavigationParameters parameters)
        {
            return _pns.NavigateAsync(uri, parameters);
        }

        /// <summary>
        /// Navigates to a new view
        /// </summary>
        /// <param name="route">View name</param>
        /// <param name="parameters">Navigation parameters</param>
        /// <param name="animate">Animate</param>
        /// <returns>Task object</returns>
        public async Task<INavigationResult> NavigateHere(string route, INavigationParameters parameters = null, bool animate = false)
        {
            // Items are copied into Prism's own NavigationParameters, so the Prism builder gets
            // its native type whatever implementation the caller passes in.
            var navParam = new Prism.Navigation.NavigationParameters();
            if (parameters != null)
            {
                foreach (var item in parameters)
                {
                    navParam.Add(item.Key, item.Value);
                }
            }

            Prism.Navigation.INavigationResult result = null;
            result = await Prism.Navigation.NavigationBuilderExtensions.CreateBuilder(_pns).AddSegment(route).WithParameters(navParam).NavigateAsync();

            // A null result from the builder would throw a NullReferenceException here; this
            // method has no catch around it.
            return new NavigationResult(result.Success, result.Exception);
        }
    }

    /// <summary>
    /// Navigation result
    /// </summary>
    public class NavigationResult : INavigationResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether wehter navigation is success
        /// </summary>
        public bool Success { get; set; }


        /// <summary>
        /// Gets or sets navigation exception
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Initializes a new instance of the NavigationResult class.
        /// </summary>
        /// <param name="success">Success</param>
        /// <param name="e">Exception</param>
        public NavigationResult(bool success, Exception e = null)
        {
            Success = success;
            Exception = e;
        }
    }

    /// <summary>
    /// NavigationParameters
    /// </summary>
    public class NavigationParameters : Prism.Common.ParametersBase, INavigationParameters, IEnumerable<KeyValuePair<string, object>>, INavigationParametersInternal
    {
        #region Classwide Variables

        /// <summary>
        /// Defines a collection of Navigation Params
        /// </summary>
        private readonly Dictionary<string, object> _internalParameters = new Dictionary<string, object>();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationParameters"/> class.
        /// </summary>
        public NavigationParameters() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationParameters"/> class.
        /// </summary>
        /// <param name="query">query</param>
        public NavigationParameters(string query) : base(query)
        {
        }

        void INavigationParametersInternal.Add(string key, object value)
        {
            // Dictionary.Add throws on a duplicate key.
            _internalParameters.Add(key, value);
        }

        bool INavigationParametersInternal.ContainsKey(string key)
        {
            return _internalParameters.ContainsKey(key);
        }

        T INavigationParametersInternal.GetValue<T>(string key)
        {
            return _internalParameters.GetValue<T>(key);
        }
    }

    /// <summary>
    /// Gets the State of the current Navigation Params
    /// </summary>
    public class GlobalNavigationParameters
    {
        /// <summary>
        /// Gets or sets the current Navigation Params
        /// </summary>
        public INavigationParameters CurrentParameters { get; set; }
    }
}
