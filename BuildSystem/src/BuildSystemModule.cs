/*
 * Registers the build module with Prism's MEF catalog; Initialize has no steps, and the build
 * parts are composed through their MEF exports.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Regions;
using SoaSE_Mod_Editor.ProjectManagement;

namespace SoaSE_Mod_Editor.BuildSystem
{
    [ModuleExport(typeof(BuildSystemModule))]
    public class BuildSystemModule : IModule
    {
        public void Initialize()
        {

        }
    }
}
