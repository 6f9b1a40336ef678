using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor.ProjectView
{
    /// <summary>
    /// Module for showing a tree view of project resources the editor's <see cref="Project"/> manages.
    /// </summary>
    [ModuleExport(typeof(ProjectViewModule))]
    public class ProjectViewModule : IModule
    {
        public void Initialize()
        {
            // The view is resolved through MEF when the region is first shown, so the view model
            // and its imports come with it.
            RegionManager.RegisterViewWithRegion(RegionNames.ProjectViewRegion, typeof(ProjectViewView));
        }

        /// <summary>
        /// MEF sets this before Initialize runs.
        /// </summary>
        [Import]
        public IRegionManager RegionManager { get; set; }
    }
}
