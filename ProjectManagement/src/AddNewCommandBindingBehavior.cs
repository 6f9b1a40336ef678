/*
 * Handles the New command. The user picks a template and name, then a folder. The file is written
 * there with the template's content and opened. It is added to a temporary project when no project
 * exists or the current one is temporary, but a file made while a saved project is loaded is
 * opened without being added.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Input;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class AddNewCommandBindingBehavior : AddCommandBindingToShellBehavior
    {
        public AddNewCommandBindingBehavior() : base(ApplicationCommands.New)
        {
        }

        [Import]
        public EditorManager EditorManager { get; set; }

        [Import]
        public ProjectManager ProjectManager { get; set; }

        [Import]
        public ITemplateSelectorProvider TemplateSelectorProvider { get; set; }

        [Import]
        public IFolderPromptProvider FolderPromptProvider { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var parameters = TemplateSelectorProvider.PromptForItemTemplate();
            // Cancelling either prompt stops before any file is written.
            if (parameters == null)
                return;
            var template = parameters.Value.Value;
            string fileName = parameters.Value.Key;
            string path = FolderPromptProvider.PromptUserForFolder();
            if (path == null)
                return;
            var file = GetPathForFile(path, fileName, template);
            using (var writer = new StreamWriter(file.Create()))
            {
                writer.Write(template.DefaultContent);
            }
            // With no project, the user is asked for a game version. If they cancel or its version
            // context is missing, Project stays null and the file is only opened.
            if (ProjectManager.Project == null)
                ProjectManager.CreateTemporaryProjectFile();
            if (ProjectManager.Project != null && ProjectManager.Project.IsTemporary)
            {
                ProjectManager.Project.FilesInfo.Add(file);
            }
            // Open it up
            EditorManager.OpenOrActivateEditorForFile(file);
        }

        /// <summary>
        /// The extension check uses FileInfo.Extension, so "rules" in "C:\mod" becomes
        /// "C:\mod\rules" plus DefaultExtension, while "rules.txt" is kept.
        /// </summary>
        private static FileInfo GetPathForFile(string path, string fileName, ItemTemplate template)
        {
            var file = new FileInfo(Path.Combine(path, fileName));
            if (file.Extension == string.Empty)
                file = new FileInfo(file.FullName + template.DefaultExtension);
            return file;
        }
    }
}
