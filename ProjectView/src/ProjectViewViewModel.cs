/*
 * Backs the project tree view. MEF supplies the editor and project managers, and a command
 * combines a project-relative path with the project root and asks the editor manager to open or
 * focus that file's editor.
 */
using System.ComponentModel.Composition;
using System.IO;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using SoaSE_Mod_Editor.ProjectManagement;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.ProjectView
{
    /// <summary>
    /// ViewModel for the editor's project tree view
    /// </summary>
    [Export]
    public class ProjectViewViewModel : NotificationObject
    {
        public ProjectViewViewModel() { }

        [ImportingConstructor]
        public ProjectViewViewModel(EditorManager editorManager, ProjectManager projectManager)
        {
            EditorManager = editorManager;
            ProjectManager = projectManager;
            // The root is read each time the command runs, so it follows the current Project; for
            // example, root C:\Mod and "data\a.txt" give C:\Mod\data\a.txt.
            OpenOrActivateEditorCommand = new DelegateCommand<string>((path) => EditorManager.OpenOrActivateEditorForFile(new FileInfo(Path.Combine(projectManager.Project.RootDirectory, path))));
        }

        private ProjectManager projectManager;

        public DelegateCommand<string> OpenOrActivateEditorCommand { get; private set; }
        public EditorManager EditorManager { get; private set; }
        public ProjectManager ProjectManager
        {
            get { return projectManager; }
            private set
            {
                projectManager = value;
                RaisePropertyChanged(() => ProjectManager);
            }
        }
    }
}
