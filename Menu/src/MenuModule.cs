/*
 * Registers the menu view with the menu region when Prism loads this MEF-exported module, which it
 * does as soon as the module is available.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor.Menu
{
    [ModuleExport(typeof(MenuModule), InitializationMode = InitializationMode.WhenAvailable)]
    public class MenuModule : IModule
    {
        /// <summary>
        /// MEF fills this in; Initialize uses it, so it must be set before that call.
        /// </summary>
        [Import]
        public IRegionManager RegionManager { get; set; }

        public void Initialize()
        {
            RegionManager.RegisterViewWithRegion(RegionNames.MenuRegion, typeof(MenuView));
        }
    }
}
