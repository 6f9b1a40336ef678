/*
 * Binds the shell's Close Mod command to closing the open project. The command is enabled only
 * while ProjectManager holds a project, and running it sets that project to null.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class AddCloseModCommandBindingBehavior : AddCommandBindingToShellBehavior
    {

        public AddCloseModCommandBindingBehavior()
            : base(MenuCommands.CloseModCommand)
        {
        }

        /// <summary>
        /// Set by MEF composition, which has to happen before either handler runs, since both
        /// handlers read it.
        /// </summary>
        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            ProjectManager.Project = null;
        }

        protected override void CanExecuteRoutedEvent(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // Only an open project can be closed.
            e.CanExecute = ProjectManager.Project != null;
        }
    }
}
