/*
 * Exports the basic editor as a Prism module through MEF, loaded as soon as it is available and
 * only after EditorCoreModule.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Resources;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.BasicEditor
{
    [ModuleExport(typeof(BasicEditorModule), DependsOnModuleNames = new[] { "EditorCoreModule" }, InitializationMode = InitializationMode.WhenAvailable)]
    public class BasicEditorModule : IModule
    {
        // Empty body: initializing this module registers nothing itself.
        public void Initialize()
        {
        }
    }
}
