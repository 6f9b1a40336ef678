/*
 * Tests how ProjectManager opens, saves and creates projects. It also checks how the manager finds
 * version contexts, which are folders under "Version Contexts" in the working directory. Each test
 * moves the working directory to a new empty temp folder, and Dispose moves it back. The class
 * answers the version prompt with chosenVersion and collects every message shown. The manager gets
 * the test's own AggregateCatalog, so a test can count the catalogs it adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using SoaSE_Mod_Editor.ProjectManagement;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.ProjectManagement
{
    /// <summary>
    /// Each test runs in a new working directory, where ProjectManager looks for "Version
    /// Contexts"; the test answers the version prompt and takes the messages itself.
    /// </summary>
    public class ProjectManagerTests : IDisposable, ISinsVersionChooserProvider, IMessageProvider
    {
        /// <summary>
        /// A saved project in JSON for the Rebellion version with no files. It opens only where a
        /// Rebellion version context folder exists.
        /// </summary>
        private const string RebellionProject = "{\"SinsVersion\":\"Rebellion\",\"FileNames\":[]}";

        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly AggregateCatalog catalog = new AggregateCatalog();
        private readonly List<string> messages = new List<string>();
        private readonly ProjectManager manager;
        /// <summary>
        /// Null until a test sets it, which acts as a cancelled prompt.
        /// </summary>
        private SinsVersion? chosenVersion;

        public ProjectManagerTests()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            this.manager = new ProjectManager(this.catalog, this, this);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.oldDirectory;
        }

        SinsVersion? ISinsVersionChooserProvider.PromptSinsVersion(IEnumerable<SinsVersion> supportedVersions)
        {
            return this.chosenVersion;
        }

        void IMessageProvider.ShowMessage(string message)
        {
            this.messages.Add(message);
        }

        [Fact]
        public void OpenModReadsTheRootAndTheFilesOfASavedProject()
        {
            string root = Environment.CurrentDirectory;
            string projectPath = Path.Combine(root, "a.soasemod");
            var saved = new Project { RootDirectory = root, SinsVersion = SinsVersion.Vanilla };
            saved.FilesInfo.Add(new FileInfo(Path.Combine(root, "a.txt")));
            // A second manager writes the project file, so the manager under test only reads it.
            var savingManager = new ProjectManager { Project = saved };
            using (var writer = new StreamWriter(projectPath))
            {
                savingManager.SaveProjectFile(writer);
            }

            using (var reader = new StreamReader(projectPath))
            {
                this.manager.ParseProjectFile(reader);
            }

            Assert.Equal(root, this.manager.Project.RootDirectory);
            Assert.Equal(SinsVersion.Vanilla, this.manager.Project.SinsVersion);
            Assert.Equal(new[] { Path.Combine(root, "a.txt") }, this.manager.Project.FilesInfo.Select(file => file.FullName));
        }

        [Fact]
        public void AProjectWhoseVersionContextIsMissingIsNotOpened()
        {
            var previous = new Project();
            this.manager.Project = previous;

            this.manager.ParseProjectFile(new StringReader(RebellionProject));

            // The failed open keeps the previous project and shows exactly one message, which
            // names the missing version.
            Assert.Same(previous, this.manager.Project);
            Assert.Contains("Rebellion", Assert.Single(this.messages));
        }

        [Fact]
        public void AnInstalledVersionContextIsAddedToTheCatalogOnce()
        {
            // An empty folder is enough for the version to count as installed.
            Directory.CreateDirectory(Path.Combine("Version Contexts", "Rebellion"));

            this.manager.ParseProjectFile(new StringReader(RebellionProject));
            this.manager.ParseProjectFile(new StringReader(RebellionProject));

            Assert.Equal(SinsVersion.Rebellion, this.manager.Project.SinsVersion);
            // Parsing the same project twice still leaves one catalog in the aggregate and shows
            // no message.
            Assert.Single(this.catalog.Catalogs);
            Assert.Empty(this.messages);
        }

        [Fact]
        public void SupportedVersionsAreVanillaAndTheInstalledVersionContexts()
        {
            Directory.CreateDirectory(Path.Combine("Version Contexts", "Diplomacy"));

            // Vanilla comes first and needs no folder; Diplomacy is listed because its folder
            // exists.
            Assert.Equal(new[] { SinsVersion.Vanilla, SinsVersion.Diplomacy }, this.manager.GetSupportedVersions().ToArray());
        }

        [Fact]
        public void ATemporaryProjectHasTheChosenVersionAndNoneIsMadeWithoutOne()
        {
            this.manager.CreateTemporaryProjectFile();
            // With chosenVersion null, as if the prompt were cancelled, no project is made.
            Assert.Null(this.manager.Project);

            this.chosenVersion = SinsVersion.Vanilla;
            this.manager.CreateTemporaryProjectFile();
            Assert.True(this.manager.Project.IsTemporary);
            Assert.Equal(SinsVersion.Vanilla, this.manager.Project.SinsVersion);
        }
    }
}
