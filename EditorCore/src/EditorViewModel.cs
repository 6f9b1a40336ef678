/*
 * Base view model for a single-file editor. Subclasses load the file in UpdateEditorCore and write
 * it in SaveCore, while this class tracks the dirty flag and exposes the Save and Save As
 * commands. Assigning a new file reloads the editor and clears the flag.
 */
using System.IO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Linq.Expressions;

namespace SoaSE_Mod_Editor.EditorCore {
    public abstract class EditorViewModel : NotificationObject {
        private FileInfo fileData;
        private bool needsToBeSaved;

        private DelegateCommand saveCommand;
        private DelegateCommand saveAsCommand;

        protected abstract void UpdateEditorCore();
        protected abstract void SaveCore(FileInfo fileToSave);

        protected EditorViewModel(ISavePromptProvider provider) {
            this.NeedsToBeSaved = false;
            this.SavePromptProvider = provider;
        }

        public FileInfo FileData {
            get {
                return this.fileData;
            }
            set {
                // Compared by reference, so even a new FileInfo for the same path triggers a
                // reload.
                if (this.fileData != value) {
                    this.fileData = value;
                    this.RaisePropertyChanged(() => this.FileData);
                    this.UpdateEditor();
                }
            }
        }

        public bool NeedsToBeSaved {
            get {
                return this.needsToBeSaved;
            }
            set {
                if (this.needsToBeSaved != value) {
                    this.needsToBeSaved = value;
                    this.RaisePropertyChanged(() => this.NeedsToBeSaved);
                }
            }
        }

        public void UpdateEditor() {
            this.UpdateEditorCore();
            // Freshly loaded content is treated as unmodified.
            this.NeedsToBeSaved = false;
        }

        public DelegateCommand SaveCommand {
            get {
                // Created once and cached, so bindings always get the same command instance.
                return saveCommand ?? (saveCommand = new DelegateCommand(this.Save));
            }
        }

        public DelegateCommand SaveAsCommand {
            get {
                return saveAsCommand ?? (saveAsCommand = new DelegateCommand(this.SaveAs));
            }
        }

        public void Save() {
            // Subclasses must set NeedsToBeSaved on edits, otherwise Save writes nothing.
            if (this.NeedsToBeSaved) {
                this.SaveCore(this.FileData);
                this.NeedsToBeSaved = false;
            }
        }

        public ISavePromptProvider SavePromptProvider { get; set; }

        public void SaveAs() {
            string path = this.SavePromptProvider.PromptUserForSaveLocation("Save as", "All Files (*.*)|*.*", true);
            // A null path means the prompt was dismissed, so nothing is written.
            if (path == null) {
                return;
            }
            FileInfo newFileData = new FileInfo(path);
            SaveCore(newFileData);
            // Assigning the new file afterwards reloads the editor from the written file and
            // clears the dirty flag.
            FileData = newFileData;
        }
    }
}
