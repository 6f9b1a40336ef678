/*
 * Creates a new mod project. It asks for where to save the project file, then for a game version
 * from those installed. It roots the project at the folder holding that file, makes it the current
 * project and writes it to the file. Cancelling either prompt leaves the current project
 * unchanged.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Input;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class AddNewModCommandBindingBehavior : AddCommandBindingToShellBehavior
    {
        public AddNewModCommandBindingBehavior() : base(MenuCommands.NewModCommand)
        {
        }

        [Import]
        public ISinsVersionChooserProvider SinsVersionChooserProvider { get; set; }

        [Import]
        public ISavePromptProvider SavePromptProvider { get; set; }

        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var project = new Project();
            string path = SavePromptProvider.PromptUserForSaveLocation
                                                ("Save New Mod",
                                                 "SoaSE Mod Editor Project File (*.soasemod)|*.soasemod", true);
            if (path == null)
                return;
            var sinsVersion = SinsVersionChooserProvider.PromptSinsVersion(ProjectManager.GetSupportedVersions());
            if (sinsVersion == null)
                return;
            project.SinsVersion = sinsVersion.Value;
            // For example, "C:\mods\x.soasemod" gives the root "C:\mods".
            project.RootDirectory = new FileInfo(path).DirectoryName;
            // This must come first, because SaveProjectFile serializes ProjectManager.Project.
            ProjectManager.Project = project;
            // An existing file at the chosen path is overwritten.
            using (var streamWriter = new StreamWriter(path))
            {
                ProjectManager.SaveProjectFile(streamWriter);
            }
        }
    }
}
