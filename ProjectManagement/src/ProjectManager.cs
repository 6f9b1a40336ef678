/*
 * Shared holder of the current project. It loads the project from JSON, saves it back, and creates
 * temporary projects. Replacing the project raises a change notification, which the add-item
 * commands use to refresh their enabled state. For a non-vanilla game version, the matching folder
 * under "Version Contexts" must exist before the project becomes current, and that folder is added
 * once to the shared MEF catalog so its parts become available.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    /// <summary>
    /// One instance is shared across all imports, so every command behavior sees the same current
    /// project.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ProjectManager : NotificationObject
    {
        Project project;
        ISinsVersionChooserProvider sinsVersionChooserProvider;
        IMessageProvider messageProvider;
        System.ComponentModel.Composition.Hosting.AggregateCatalog catalog;

        public Project Project
        {
            get { return project; }
            set
            {
                if (project != value)
                {
                    project = value;
                    RaisePropertyChanged(() => Project);
                }
            }
        }

        /// <summary>
        /// MEF builds the shared instance through the importing constructor; this one leaves the
        /// catalog and providers unset.
        /// </summary>
        public ProjectManager()
        {
        }

        [ImportingConstructor]
        public ProjectManager(System.ComponentModel.Composition.Hosting.AggregateCatalog catalog, ISinsVersionChooserProvider sinsVersionChooserProvider, IMessageProvider messageProvider)
        {
            this.catalog = catalog;
            this.sinsVersionChooserProvider = sinsVersionChooserProvider;
            this.messageProvider = messageProvider;
        }

        /// <summary>
        /// The root comes from the reader's underlying file. A reader not backed by a FileStream
        /// leaves RootDirectory empty, so relative file names resolve against the working
        /// directory.
        /// </summary>
        public void ParseProjectFile(TextReader projectFile)
        {
            var project = JsonConvert.DeserializeObject<Project>(projectFile.ReadToEnd());
            var reader = projectFile as StreamReader;
            if(reader != null)
            {
                var fileStream = reader.BaseStream as FileStream;
                if(fileStream != null)
                {
                    // Setting the root rebuilds FilesInfo, so names stored relative to the project
                    // file resolve under its folder.
                    project.RootDirectory = new FileInfo(fileStream.Name).DirectoryName;
                }
            }
            // When the version context is missing, the user is told and the current project is
            // kept.
            if (TryLoadVersionContext(project.SinsVersion))
                Project = project;
        }

        public void SaveProjectFile(TextWriter projectFile)
        {
            projectFile.Write(JsonConvert.SerializeObject(Project));
        }

        private bool TryLoadVersionContext(SinsVersion version)
        {
            // Vanilla needs no extra catalog.
            if (version == SinsVersion.Vanilla)
                return true;
            string versionString = version.ToString();
            // This resolves against the current directory, so Rebellion gives the Version
            // Contexts\Rebellion folder under it.
            string versionContextPath = Path.GetFullPath(Path.Combine("Version Contexts", versionString));
            DirectoryInfo versionDirectory = new DirectoryInfo(versionContextPath);
            if (!versionDirectory.Exists)
            {
                messageProvider.ShowMessage("The " + versionString +
                                            " Version Context has not been installed.  The project could not be loaded.");
                return false;
            }
            // The full path is compared with existing directory catalogs, so loading the same
            // version again adds no duplicate catalog.
            if(!catalog.Catalogs.OfType<System.ComponentModel.Composition.Hosting.DirectoryCatalog>().
                Any(directoryCatalog => directoryCatalog.Path == versionContextPath))
            {
                catalog.Catalogs.Add(new System.ComponentModel.Composition.Hosting.DirectoryCatalog(versionContextPath));
            }
            return true;
        }

        public IEnumerable<SinsVersion> GetSupportedVersions()
        {
            // Versions are offered in this fixed order. Vanilla is always included; the others are
            // included only when their folder exists.
            var allVersions = new[] { SinsVersion.Vanilla, SinsVersion.Entrenchment, SinsVersion.Diplomacy, SinsVersion.Rebellion };
            return allVersions.Where(
                version => version == SinsVersion.Vanilla || new DirectoryInfo(Path.Combine("Version Contexts", version.ToString())).Exists);
        }

        public void CreateTemporaryProjectFile()
        {
            var version = sinsVersionChooserProvider.PromptSinsVersion(GetSupportedVersions());
            if (version == null)
                return;
            var sinsVersion = version.Value;
            // The temporary flag lets Open and New add files to this project and keeps the
            // add-item commands disabled.
            var project = new Project { IsTemporary = true };
            project.SinsVersion = sinsVersion;
            project.FileNames = Enumerable.Empty<string>();
            // If the context is missing, no project is set and callers see Project still null.
            if(TryLoadVersionContext(sinsVersion))
                Project = project;
        }
    }
}
