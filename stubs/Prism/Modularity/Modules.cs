// Stand-in for Prism.Modularity (Prism.Core): modules the app adds to its catalog; those available at start
// register their types in the container when the application initializes.
using System;
using System.Collections.Generic;

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(Prism.Ioc.IContainerRegistry containerRegistry);

        void OnInitialized(Prism.Ioc.IContainerProvider containerProvider);
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }

    public class ModuleInfo
    {
        public ModuleInfo(Type moduleType, InitializationMode initializationMode)
        {
            ModuleType = moduleType;
            ModuleName = moduleType.Name;
            InitializationMode = initializationMode;
        }

        public string ModuleName { get; }

        public Type ModuleType { get; }

        public InitializationMode InitializationMode { get; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }

        IModuleCatalog AddModule(ModuleInfo moduleInfo);
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> mModules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules => mModules;

        public IModuleCatalog AddModule(ModuleInfo moduleInfo)
        {
            // A repeated module name throws InvalidOperationException at once here. Prism's
            // catalog reports duplicates as DuplicateModuleException when it validates.
            if (mModules.Exists(m => m.ModuleName == moduleInfo.ModuleName))
                throw new InvalidOperationException($"A module named {moduleInfo.ModuleName} is already in the catalog.");
            mModules.Add(moduleInfo);
            return this;
        }
    }

    public static class ModuleCatalogExtensions
    {
        public static IModuleCatalog AddModule<T>(this IModuleCatalog catalog, InitializationMode mode = InitializationMode.WhenAvailable)
            where T : IModule
            => catalog.AddModule(new ModuleInfo(typeof(T), mode));
    }
}
