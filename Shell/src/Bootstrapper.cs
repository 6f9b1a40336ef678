/*
 * Starts the application using Prism with MEF, where MEF (the Managed Extensibility Framework)
 * finds parts through their export attributes. It builds one catalog from the shell's own
 * assembly, the listed module assemblies and every subfolder of an "Extensions" directory. It then
 * registers bootstrapper services and fallback prompt providers, and finally creates, maximizes
 * and shows the main window. Prism runs ConfigureAggregateCatalog before it builds the container,
 * so exports from modules and extensions already exist when the fallback providers are checked.
 * This lets an extension replace any default dialog.
 */
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.MefExtensions;
using Microsoft.Practices.Prism.Modularity;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.IO;
using System.ComponentModel.Composition.Primitives;
using CommonServiceLocator;
using SoaSE_Mod_Editor.EditorCore;
using SoaSE_Mod_Editor.ProjectManagement;

namespace SoaSE_Mod_Editor.Shell
{
    public class Bootstrapper : MefBootstrapper
    {
        /// <summary>
        /// Shell is exported with a shared creation policy, so this is the same instance the
        /// container gives to any other importer.
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            return ServiceLocator.Current.GetInstance<Shell>();
        }
        protected override void InitializeShell()
        {
            base.InitializeShell();

            // Every exported ShellBehaviorBase is attached to the window before it is shown, in
            // the order the container lists them.
            foreach (ShellBehaviorBase behavior in ServiceLocator.Current.GetAllInstances<ShellBehaviorBase>())
                behavior.Attach(this.Shell);

            // Shell derives from Window, so this cast returns the shell itself and makes it the
            // application's main window.
            Application.Current.MainWindow = this.Shell as Window;

            // Manually maximize the window before showing.
            Application.Current.MainWindow.WindowState = WindowState.Maximized;
            
            Application.Current.MainWindow.Show();
        }

        protected override void ConfigureAggregateCatalog()
        {
            base.ConfigureAggregateCatalog();

            // Add internal modules
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(Bootstrapper).Assembly));
            // Each module assembly is added whole, so all exported parts in it can be composed.
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.EditorCore.EditorCoreModule).Assembly));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.ProjectManagement.ProjectManagementModule).Assembly));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.ProjectView.ProjectViewModule).Assembly));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.BasicEditor.BasicEditorModule).Assembly));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.Menu.MenuModule).Assembly));
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(SoaSE_Mod_Editor.BuildSystem.BuildSystemModule).Assembly));

            // Add external modules
            if (Directory.Exists("Extensions"))
                AggregateCatalog.Catalogs.Add(this.CreateExtensionCatalog());
        }

        private ComposablePartCatalog CreateExtensionCatalog()
        {
            DirectoryInfo extensionFolder = new DirectoryInfo("Extensions");
            // "Extensions" is resolved against the current working directory. Each direct
            // subfolder gets its own DirectoryCatalog, which by default loads only the *.dll files
            // in that folder. Assemblies placed directly in Extensions or in deeper folders are
            // not picked up.
            return new AggregateCatalog(extensionFolder.EnumerateDirectories().Select(directory => new DirectoryCatalog(directory.FullName)));
        }

        protected override void RegisterBootstrapperProvidedTypes()
        {
            AttributedModelServices.ComposeExportedValue<ILoggerFacade>(this.Container, this.Logger);
            AttributedModelServices.ComposeExportedValue<IModuleCatalog>(this.Container, this.ModuleCatalog);
            // This adapter also lets IServiceLocator callers ask for Lazy<T, TMetadata> exports,
            // together with their metadata.
            AttributedModelServices.ComposeExportedValue<IServiceLocator>(this.Container, new MefMetadataServiceLocatorAdapter(this.Container));
            AttributedModelServices.ComposeExportedValue<AggregateCatalog>(this.Container, this.AggregateCatalog);
            // The container already holds the catalog's parts at this point, so the default
            // providers are checked against module and extension exports.
            this.InitializePromptProviders();
        }

        public override void Run(bool runWithDefaultConfiguration)
        {
            // This runs before base.Run, so neither the container nor the shell exists yet.
            InitializeKeyCommandBindings();
            base.Run(runWithDefaultConfiguration);
        }

        private void InitializePromptProviders()
        {
            RegisterDefaultProvider<IOpenPromptProvider, DefaultOpenPromptProvider>();
            RegisterDefaultProvider<ISavePromptProvider, DefaultSavePromptProvider>();
            RegisterDefaultProvider<ISaveRequestPromptProvider, DefaultSaveRequestPromptProvider>();
            RegisterDefaultProvider<ISinsVersionChooserProvider, DefaultSinsVersionChooserProvider>();
            RegisterDefaultProvider<IMessageProvider, DefaultMessageProvider>();
            RegisterDefaultProvider<ITemplateSelectorProvider, DefaultTemplateSelectorProvider>();
            RegisterDefaultProvider<IFolderPromptProvider, DefaultFolderPromptProvider>();
        }

        /// <summary>
        /// Registers a new TDefaultImplementation for TProviderContract only when the container has
        /// no export of that contract. For example, if an extension exports an ISavePromptProvider,
        /// DefaultSavePromptProvider is never created. The new() constraint lets the default be
        /// built without going through the container.
        /// </summary>
        private void RegisterDefaultProvider<TProviderContract, TDefaultImplementation>()
            where TDefaultImplementation : TProviderContract, new()
        {
            var providers = this.Container.GetExports<TProviderContract>();
            if (!providers.Any())
                AttributedModelServices.ComposeExportedValue<TProviderContract>(this.Container, new TDefaultImplementation());
        }

        protected void InitializeKeyCommandBindings()
        {
        }
    }
}
