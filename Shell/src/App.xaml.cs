using System;
using System.Windows;
using System.Windows.Threading;
using CommonServiceLocator;
using SoaSE_Mod_Editor.EditorCore;
using SoaSE_Mod_Editor.ProjectManagement;
using System.IO;

namespace SoaSE_Mod_Editor.Shell
{
    public partial class App : Application
    {
        /// <summary>
        /// The bootstrapper must run first, because the project and editor managers are resolved
        /// through the service locator it sets up.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();

            if (e.Args.Length > 0)
            {
                // Only the first argument is used; any others are ignored.
                var fileInfo = new FileInfo(e.Args[0]);

                var projectManager = ServiceLocator.Current.GetInstance<ProjectManager>();

                // The extension is compared ignoring case, so ".SOASEMOD" opens as a mod too.
                if (string.Equals(fileInfo.Extension, ".soasemod", StringComparison.OrdinalIgnoreCase))
                    using (var reader = fileInfo.OpenText())
                        projectManager.ParseProjectFile(reader);
                else
                {
                    // Any other file is opened inside a temporary project so the editor has a
                    // project to attach it to.
                    projectManager.CreateTemporaryProjectFile();
                    // No project is made when the version prompt is cancelled; the file still opens.
                    if (projectManager.Project != null)
                        projectManager.Project.FilesInfo.Add(fileInfo);
                    ServiceLocator.Current.GetInstance<EditorManager>().OpenOrActivateEditorForFile(fileInfo);
                }
            }
        }
    }
}
