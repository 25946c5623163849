// Stand-in for Prism.Ioc (Prism.Core / Prism.Forms): the container abstraction the app and its modules
// register into and resolve from, with RegisterForNavigation for pages.
using System;
using Prism.Mvvm;
using Prism.Navigation;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry Register(Type from, Type to);

        IContainerRegistry Register(Type from, Type to, string name);
    }

    public interface IContainerProvider
    {
        object Resolve(Type type);

        object Resolve(Type type, string name);

        /// <summary>Resolves the type with the given constructor dependencies overridden by instances.</summary>
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    /// <summary>A container that is both the registry and the provider (the modules cast one to the other).</summary>
    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }

    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry containerRegistry, TInterface instance)
            => containerRegistry.RegisterInstance(typeof(TInterface), instance);

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
            => containerRegistry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
            => containerRegistry.Register(typeof(TFrom), typeof(TTo));

        /// <summary>Registers a page under its type name (or the given name) for navigation.</summary>
        public static IContainerRegistry RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null)
            => RegisterForNavigation(containerRegistry, typeof(TView), name);

        /// <summary>Registers a page for navigation with the view model that its ViewModelLocator creates.</summary>
        public static IContainerRegistry RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null)
            where TViewModel : class
        {
            ViewModelLocationProvider.Register(typeof(TView).ToString(), typeof(TViewModel));
            return RegisterForNavigation(containerRegistry, typeof(TView), name);
        }

        private static IContainerRegistry RegisterForNavigation(IContainerRegistry containerRegistry, Type viewType, string name)
        {
            if (string.IsNullOrWhiteSpace(name)) name = viewType.Name;
            PageNavigationRegistry.Register(name, viewType);
            return containerRegistry.Register(typeof(object), viewType, name);
        }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));

        public static T Resolve<T>(this IContainerProvider provider, string name) => (T)provider.Resolve(typeof(T), name);
    }
}
