/*
 * Routes the shell's build command to a build system chosen by type. The importing constructor
 * stores the project manager and the lazily created build systems, and it watches for project
 * changes. The command parameter must be a BuildType, and that value selects the matching export.
 * The command is enabled only while a project with a SinsVersion other than None is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.Windows.Input;
using SoaSE_Mod_Editor.ProjectManagement;
using System.ComponentModel;

namespace SoaSE_Mod_Editor.BuildSystem
{
    public class AddBuildCommandBindingBehavior : AddCommandBindingToShellBehavior
    {
        /// <summary>
        /// Binds the base behavior to MenuCommands.BuildCommand; the importing constructor chains
        /// here so that MEF-built instances get the same binding.
        /// </summary>
        public AddBuildCommandBindingBehavior()
            : base(MenuCommands.BuildCommand)
        {
        }

        [ImportingConstructor]
        public AddBuildCommandBindingBehavior(
                    ProjectManager manager, 
                    [ImportMany] IEnumerable<Lazy<BuildSystem, IBuildTypeMetadata>> buildSystems)
                : this()
        {
            ProjectManager = manager;
            BuildSystems = buildSystems;
            // Without this subscription the command's enabled state would not change when a
            // project is opened or closed.
            ProjectManager.PropertyChanged += ProjectManagerPropertyChanged;
        }

        private void ProjectManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Project")
            {
                // Makes WPF run CanExecuteRoutedEvent again, so the build command is enabled or
                // disabled for the new project.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        protected override void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e)
        {
            var buildType = (BuildType)e.Parameter;
            // First throws if no export carries this build type; Lazy.Value creates that build
            // system on its first use only.
            var buildSys = BuildSystems.Where(system => system.Metadata.BuildType == buildType)
                                        .Select(system => system.Value).First();
            buildSys.BuildProject(ProjectManager.Project);
        }

        protected override void CanExecuteRoutedEvent(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            e.CanExecute = ProjectManager.Project != null && ProjectManager.Project.SinsVersion != SinsVersion.None;
        }

        public ProjectManager ProjectManager { get; private set; }

        public IEnumerable<Lazy<BuildSystem, IBuildTypeMetadata>> BuildSystems { get; private set; }
    }
}
