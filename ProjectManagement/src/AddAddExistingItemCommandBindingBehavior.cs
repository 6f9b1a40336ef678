using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Input;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class AddAddExistingItemCommandBindingBehavior : AddAddItemCommandBindingBehavior
    {
        public AddAddExistingItemCommandBindingBehavior() : base(MenuCommands.AddExistingItemCommand)
        {
        }

        [Import]
        public EditorManager EditorManager { get; set; }

        [Import]
        public IOpenPromptProvider OpenPromptProvider { get; set; }

        [Import]
        public IMessageProvider MessageProvider { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var paths = OpenPromptProvider.PromptUserForFiles("Add Existing Item", "All Files (*.*)|*.*");
            foreach (var path in paths)
            {
                var pathInfo = new FileInfo(path);
                // Items are always copied flat into the project root under their own file name.
                var destinationPath = new FileInfo(Path.Combine(ProjectManager.Project.RootDirectory, pathInfo.Name));
                // Skips copying a file onto itself; a different file that already has that name
                // in the root is kept, and this one is not added.
                if (pathInfo.FullName != destinationPath.FullName)
                {
                    if (destinationPath.Exists)
                    {
                        MessageProvider.ShowMessage("A file named " + pathInfo.Name +
                                                    " is already in the project folder.  " + pathInfo.FullName + " was not added.");
                        continue;
                    }
                    pathInfo.CopyTo(destinationPath.FullName);
                }
                // Adding a file of the root itself twice leaves a duplicate entry in the project list.
                ProjectManager.Project.FilesInfo.Add(destinationPath);
                EditorManager.OpenOrActivateEditorForFile(destinationPath);
            }
        }
    }
}
