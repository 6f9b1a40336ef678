/*
 * Asks for a template and file name, writes the template's default content to a new file in the
 * project root, adds that file to the project and opens it in an editor. It runs only when the
 * base class has enabled it.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class AddAddNewItemCommandBindingBehavior : AddAddItemCommandBindingBehavior
    {

        public AddAddNewItemCommandBindingBehavior() : base(MenuCommands.AddNewItemCommand)
        {
        }

        [Import]
        public EditorManager EditorManager { get; set; }

        [Import]
        public ITemplateSelectorProvider TemplateSelectorProvider { get; set; }
        
        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var parameters = TemplateSelectorProvider.PromptForItemTemplate();
            // A cancelled dialog returns null, and nothing is created.
            if (parameters == null)
                return;
            var template = parameters.Value.Value;
            string fileName = parameters.Value.Key;
            // The default extension is appended only when the name has no dot anywhere: "units"
            // gets DefaultExtension, while "units.v1" stays as typed.
            if(!fileName.Contains('.'))
                fileName = fileName + template.DefaultExtension;
            var file = new FileInfo(Path.Combine(ProjectManager.Project.RootDirectory, fileName));
            // Create overwrites an existing file of the same name, so that file's contents are
            // replaced by the template.
            using (var writer = new StreamWriter(file.Create()))
            {
                writer.Write(template.DefaultContent);
            }
            ProjectManager.Project.FilesInfo.Add(file);
            EditorManager.OpenOrActivateEditorForFile(file);
        }
    }
}
