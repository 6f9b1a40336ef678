/*
 * Opens, activates and closes file editors in the editor region. Opening reuses a view already
 * registered under the file's name. Otherwise it picks the exported editor whose metadata
 * extension matches the file, hands it the file through its view model and adds it to the region.
 * Closing asks the prompt provider whether to save a modified editor before removing it.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using CommonServiceLocator;
using System.Windows.Input;
using System.Collections.Generic;

namespace SoaSE_Mod_Editor.EditorCore {
    [Export]
    public class EditorManager {

        public IRegionManager RegionManager { get; set; }
        public ISaveRequestPromptProvider SaveRequestPromptProvider { get; set; }

        [ImportingConstructor]
        public EditorManager(IRegionManager manager, ISaveRequestPromptProvider provider) {
            this.RegionManager = manager;
            this.SaveRequestPromptProvider = provider;
        }

        public void OpenOrActivateEditorForFile(FileInfo fileInfo) {
            IRegion editorRegion = this.RegionManager.Regions[RegionNames.EditorRegion];
            // Views are keyed by FileInfo.Name alone, so any file whose name is already open just
            // activates that view.
            if (editorRegion.GetView(fileInfo.Name) != null) {
                editorRegion.Activate(editorRegion.GetView(fileInfo.Name));
                return;
            }

            IEnumerable<Lazy<Editor, IExtensionMetadata>> import = ServiceLocator.Current.GetAllInstances<Lazy<Editor, IExtensionMetadata>>();
            // Extension includes the dot, e.g. ".txt". SingleOrDefault gives null when no editor
            // matches and throws when two or more do.
            Editor editor = import.Where(editorToCheck => editorToCheck.Metadata.Extension == fileInfo.Extension).Select(editorVar => editorVar.Value).SingleOrDefault();
            if (editor == null) {
                //this part assumes that this will find only one, in case a plugin screws that up (this won't prevent it from doing so)
                editor = import.Where(editorToCheck => editorToCheck.Metadata.Extension == null).Select(editorVar => editorVar.Value).Single();
            }

            EditorViewModel vm = editor.DataContext as EditorViewModel;
            if (vm == null) {
                throw new InvalidOperationException("The view model of an editor must derive from EditorViewModel.  Contact the developer of the plugin.");
            }
            vm.FileData = fileInfo;
            editorRegion.Add(editor, fileInfo.Name);
            editorRegion.Activate(editor);
        }

        /// <summary>
        /// Closes a given editor
        /// </summary>
        /// <param name="editorName">The unique id of an editor (usually the filename)</param>
        public void CloseEditor(string editorName) {
            IRegion editorRegion = this.RegionManager.Regions[RegionNames.EditorRegion];
            // Throws if no view has this name, or if the view is not an Editor with an
            // EditorViewModel.
            Editor editorToClose = (Editor)editorRegion.GetView(editorName);
            EditorViewModel eVM = (EditorViewModel)editorToClose.DataContext;

            // Cancel, or a dialog closed without a choice, matches neither branch, so a modified
            // editor stays open.
            if (eVM.NeedsToBeSaved) {
                SaveType whatToDo = this.RequestToBeSaved();
                if (whatToDo == SaveType.Save) {
                    // The command is routed to the editor, so its Save binding runs the view
                    // model's save before the view is removed.
                    ApplicationCommands.Save.Execute(null, editorToClose);
                    editorRegion.Remove(editorToClose);
                }
                else if (whatToDo == SaveType.CloseDontSave) {
                    editorRegion.Remove(editorToClose);
                }
            }
            else {
                editorRegion.Remove(editorToClose);
            }
        }

        private SaveType RequestToBeSaved() {
            return this.SaveRequestPromptProvider.RequestSave();
        }
    }
}
