/*
 * Reads each chosen project file and passes it to ProjectManager. ProjectManager deserializes it,
 * roots it at the file's folder and makes it current if its version context is available.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Input;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class AddOpenModCommandBindingBehavior : AddCommandBindingToShellBehavior
    {

        public AddOpenModCommandBindingBehavior()
            : base(MenuCommands.OpenModCommand)
        {
        }

        [Import]
        public IOpenPromptProvider OpenPromptProvider { get; set; }

        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            var paths = OpenPromptProvider.PromptUserForFiles
                ("Open Mod", "SoaSE Mod Editor Project Files (*.soasemod)|*.soasemod");
            // With several files selected, each is parsed in turn, so the last one that loads
            // successfully becomes the current project.
            foreach(var path in paths)
            {
                // A reader opened on a path has a FileStream underneath, which ParseProjectFile
                // uses to find the project root.
                using(var reader = new StreamReader(path))
                {
                    ProjectManager.ParseProjectFile(reader);
                }
            }
        }
    }
}
