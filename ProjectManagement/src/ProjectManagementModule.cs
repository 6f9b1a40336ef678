/*
 * Exports this module to Prism's MEF module loading; Initialize does no work.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    [ModuleExport(typeof(ProjectManagementModule))]
    public class ProjectManagementModule : IModule
    {
        public void Initialize()
        {
        }
    }
}
