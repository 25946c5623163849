// Stand-in for Prism.Mvvm.ViewModelLocator (Prism.Forms) and ViewModelLocationProvider (Prism.Core): the
// AutowireViewModel attached property sets a view's BindingContext to its view model, found as the
// registered pair or by the naming convention Views.X -> ViewModels.XViewModel (X...View -> X...ViewModel).
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null,
                propertyChanged: OnAutowireViewModelChanged);

        public static bool? GetAutowireViewModel(BindableObject bindable) => (bool?)bindable.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject bindable, bool? value) => bindable.SetValue(AutowireViewModelProperty, value);

        private static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is bool autowire && autowire)
                ViewModelLocationProvider.AutoWireViewModelChanged(bindable, Bind);
        }

        private static void Bind(object view, object viewModel)
        {
            if (view is BindableObject element) element.BindingContext = viewModel;
        }
    }

    /// <summary>
    /// Prism's factory-delegate registrations, SetDefaultViewTypeToViewModelTypeResolver and the
    /// Func&lt;Type, object&gt; SetDefaultViewModelFactory overload are missing. Only registered
    /// pairs and the naming convention choose the view model, and only the view-taking factory
    /// builds it.
    /// </summary>
    public static class ViewModelLocationProvider
    {
        private static readonly Dictionary<string, Type> sTypeFactories = new Dictionary<string, Type>();
        private static Func<object, Type, object> sDefaultViewModelFactoryWithViewParameter;

        /// <summary>Builds view models (the application sets one that uses its container).</summary>
        public static void SetDefaultViewModelFactory(Func<object, Type, object> viewModelFactory)
        {
            sDefaultViewModelFactoryWithViewParameter = viewModelFactory;
        }

        /// <summary>Pairs a view type (by its full name) with the view model type it gets.</summary>
        public static void Register(string viewTypeName, Type viewModelType)
        {
            lock (sTypeFactories) sTypeFactories[viewTypeName] = viewModelType;
        }

        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContextCallback)
        {
            var viewModelType = GetViewModelTypeForView(view.GetType());
            if (viewModelType == null) return;
            object viewModel = sDefaultViewModelFactoryWithViewParameter != null
                ? sDefaultViewModelFactoryWithViewParameter(view, viewModelType)
                : Activator.CreateInstance(viewModelType);
            setDataContextCallback(view, viewModel);
        }

        private static Type GetViewModelTypeForView(Type viewType)
        {
            lock (sTypeFactories)
            {
                if (sTypeFactories.TryGetValue(viewType.ToString(), out var registered)) return registered;
            }
            var viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            var suffix = viewName.EndsWith("View", StringComparison.Ordinal) ? "Model" : "ViewModel";
            var viewModelName = string.Format(CultureInfo.InvariantCulture, "{0}{1}, {2}", viewName, suffix, viewType.Assembly.FullName);
            return Type.GetType(viewModelName);
        }
    }
}
