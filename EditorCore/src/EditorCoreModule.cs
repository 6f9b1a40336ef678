/*
 * Registers the editor core as a Prism MEF module loaded when available; its initialization
 * performs no work.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.MefExtensions.Modularity;

namespace SoaSE_Mod_Editor.EditorCore {
    [ModuleExport(typeof(EditorCoreModule), InitializationMode = InitializationMode.WhenAvailable)]
    public class EditorCoreModule : IModule {
        public void Initialize() {
        }
    }
}
