// Stand-in for Prism 4's MefBootstrapper, which no package serves here.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Microsoft.Practices.Prism.MefExtensions
{
    /// <summary>
    /// Composes the application from an AggregateCatalog, creates the shell with its regions and
    /// initializes the exported modules.
    /// </summary>
    public abstract class MefBootstrapper
    {
        protected ILoggerFacade Logger { get; private set; }

        protected IModuleCatalog ModuleCatalog { get; private set; }

        protected AggregateCatalog AggregateCatalog { get; private set; }

        protected CompositionContainer Container { get; private set; }

        protected DependencyObject Shell { get; private set; }

        public void Run()
        {
            this.Run(true);
        }

        /// <summary>
        /// The argument is ignored here; in Prism it decides whether the default Prism services are
        /// registered.
        /// </summary>
        public virtual void Run(bool runWithDefaultConfiguration)
        {
            this.Logger = new TraceLogger();
            this.ModuleCatalog = new ModuleCatalog();
            this.AggregateCatalog = new AggregateCatalog();
            this.ConfigureAggregateCatalog();
            this.Container = new CompositionContainer(this.AggregateCatalog);
            var regionManager = new RegionManager();
            this.Container.ComposeExportedValue<IRegionManager>(regionManager);
            this.RegisterBootstrapperProvidedTypes();
            var serviceLocator = this.Container.GetExportedValue<IServiceLocator>();
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            this.Shell = this.CreateShell();
            if (this.Shell != null)
            {
                // Regions are found here only by walking the shell's logical tree once, after the
                // shell is created. Prism's RegionManager instead creates a region whenever an
                // element with a RegionName is loaded, so elements added later get regions there
                // but not here.
                this.CreateRegions(regionManager, this.Shell);
                this.InitializeShell();
            }
            this.InitializeModules();
        }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        protected virtual void ConfigureAggregateCatalog()
        {
        }

        protected virtual void RegisterBootstrapperProvidedTypes()
        {
            this.Container.ComposeExportedValue<IServiceLocator>(new MefServiceLocatorAdapter(this.Container));
        }

        private void CreateRegions(RegionManager regionManager, DependencyObject element)
        {
            string regionName = RegionManager.GetRegionName(element);
            if (regionName != null)
            {
                regionManager.AddRegion(regionName, element);
            }
            foreach (var child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
            {
                this.CreateRegions(regionManager, child);
            }
        }

        private void InitializeModules()
        {
            var modules = this.Container.GetExports<IModule, IModuleExport>()
                .Where(module => module.Metadata.InitializationMode == InitializationMode.WhenAvailable)
                .ToDictionary(module => module.Metadata.ModuleName);
            var initialized = new HashSet<string>();
            foreach (string moduleName in modules.Keys)
            {
                this.InitializeModule(moduleName, modules, initialized);
            }
        }

        /// <summary>
        /// The modules that a module depends on are initialized before it, each only once.
        /// </summary>
        private void InitializeModule(string moduleName, IDictionary<string, Lazy<IModule, IModuleExport>> modules, ISet<string> initialized)
        {
            if (!initialized.Add(moduleName))
            {
                return;
            }
            var module = modules[moduleName];
            foreach (string dependency in module.Metadata.DependsOnModuleNames)
            {
                this.InitializeModule(dependency, modules, initialized);
            }
            this.Logger.Log("Initializing module " + moduleName);
            module.Value.Initialize();
        }
    }
}
