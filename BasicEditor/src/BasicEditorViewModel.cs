/*
 * Holds a file's entire contents as a single string. UpdateEditorCore reads FileData into
 * FileText, SaveCore writes FileText to a given file, and any change to the text marks the model
 * as needing a save.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.ViewModel;
using System.IO;
using System.Windows;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.BasicEditor
{
    // This class has the responsibility to load and save the file data as plain text for the shell
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared), Export]
    public class BasicEditorViewModel : EditorViewModel
    {
        [ImportingConstructor]
        public BasicEditorViewModel(ISavePromptProvider promptProvider) : base(promptProvider) 
        {
        }

        protected override void UpdateEditorCore()
        {
            // Assigning through the property rather than the field notifies the bound view, and
            // sets NeedsToBeSaved whenever the loaded text differs from the previous value.
            using (StreamReader reader = FileData.OpenText())
            {
                FileText = reader.ReadToEnd();
            }
        }

        private string fileText = null;

        public string FileText
        {
            get { return this.fileText; }
            set
            {
                // Equal text is ignored, so assigning the same string raises no notification and
                // leaves the save flag as it was.
                if (this.fileText != value)
                {
                    this.fileText = value;
                    RaisePropertyChanged(() => FileText);
                    NeedsToBeSaved = true;
                }
            }
        }

        protected override void SaveCore(FileInfo fileToSave)
        {
            // CreateText creates or truncates the file, so the whole of FileText replaces the
            // file's contents; a null FileText yields an empty file.
            using (StreamWriter writer = fileToSave.CreateText())
            {
                writer.Write(FileText);
            }
        }
    }
}
