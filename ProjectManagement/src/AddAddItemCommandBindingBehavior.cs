/*
 * Base for the add-item commands. It enables them only while a saved, non-temporary project is
 * loaded, and it makes WPF re-check that state whenever the imported ProjectManager replaces its
 * project.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Input;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public abstract class AddAddItemCommandBindingBehavior : AddCommandBindingToShellBehavior
    {
        private ProjectManager projectManager;

        public AddAddItemCommandBindingBehavior(ICommand command) : base(command)
        {
        }

        [Import]
        public ProjectManager ProjectManager
        {
            get { return projectManager; }
            // The old manager is unhooked before the new one is hooked, so a replaced manager no
            // longer triggers requeries through this behavior. Null is allowed on either side.
            set
            {
                if (projectManager != value)
                {
                    if (projectManager != null)
                        projectManager.PropertyChanged -= ProjectManagerPropertyChanged;
                    projectManager = value;
                    if (projectManager != null)
                        projectManager.PropertyChanged += ProjectManagerPropertyChanged;
                }
            }
        }

        private void ProjectManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Project")
            {
                // WPF re-evaluates CanExecute only when asked, so without this the menu items keep
                // their old state after a project is opened or closed.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        protected override void CanExecuteRoutedEvent(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // ProjectManager must already be imported; a temporary project made by New or Open
            // keeps these commands disabled.
            e.CanExecute = ProjectManager.Project != null && !ProjectManager.Project.IsTemporary;
        }
    }
}
