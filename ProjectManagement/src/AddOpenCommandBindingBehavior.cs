/*
 * Handles the Open command. The chosen files are added to a temporary project, which is created
 * first if none is loaded, and then opened in editors. With a saved project loaded, the files are
 * only opened.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Input;

namespace  SoaSE_Mod_Editor.ProjectManagement
{
    public class AddOpenCommandBindingBehavior : AddCommandBindingToShellBehavior
    {
        public AddOpenCommandBindingBehavior()
            : base(ApplicationCommands.Open)
        {
        }

        [Import]
        public IOpenPromptProvider OpenPromptProvider { get; set; }

        [Import]
        public EditorCore.EditorManager EditorManager { get; set; }

        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var paths = OpenPromptProvider.PromptUserForFiles("Open File(s)", "All Files (*.*)|*.*");
            // This runs even for an empty selection, so the version prompt can appear with no
            // files chosen. If no project results, the files are still opened.
            if(ProjectManager.Project == null)
                ProjectManager.CreateTemporaryProjectFile();
            if (ProjectManager.Project != null && ProjectManager.Project.IsTemporary)
            {
                foreach (var path in paths)
                {
                    ProjectManager.Project.FilesInfo.Add(new FileInfo(path));
                }
            }
            foreach (var path in paths)
            {
                EditorManager.OpenOrActivateEditorForFile(new FileInfo(path));
            }
        }
    }
}
