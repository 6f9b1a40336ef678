/*
 * Runs the Clear, Dev and Package builds end to end through MEF. The container holds the build
 * system types, the text file build task and a path provider. That provider reports test
 * assemblies as the game's executables and the temp project root as the mod folder. Each test gets
 * a new root whose project holds a text file and an XML file, and the assertions expect only a.txt
 * in each output.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Ionic.Zip;
using SoaSE_Mod_Editor.BasicEditor;
using SoaSE_Mod_Editor.BuildSystem;
using SoaSE_Mod_Editor.ProjectManagement;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.BuildSystem
{
    /// <summary>
    /// The game's executable is this test assembly (file version 1.1.9.1), its developer
    /// executable BasicEditor.dll (1.0.0.0), and its mod folder the project's root.
    /// </summary>
    [ExportSinsVersion(typeof(ISinsPathProvider), SinsVersion.Vanilla)]
    public class TestSinsPathProvider : ISinsPathProvider
    {
        /// <summary>
        /// Static, so the provider instance that MEF creates sees the root set by the current
        /// test's constructor.
        /// </summary>
        public static string ModRootFolder { get; set; }

        public string SinsExePath
        {
            get { return typeof(TestSinsPathProvider).Assembly.Location; }
        }

        public string SinsDevExePath
        {
            get { return typeof(TextFileBuildTask).Assembly.Location; }
        }

        public string SinsModRootFolder
        {
            get { return ModRootFolder; }
        }
    }

    public class BuildTests
    {
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly ProjectManager projectManager = new ProjectManager();
        private readonly CompositionContainer container;

        public BuildTests()
        {
            File.WriteAllText(Path.Combine(this.root, "a.txt"), "text of a");
            File.WriteAllText(Path.Combine(this.root, "b.xml"), "<b />");
            var project = new Project { RootDirectory = this.root, SinsVersion = SinsVersion.Vanilla };
            project.FilesInfo.Add(new FileInfo(Path.Combine(this.root, "a.txt")));
            project.FilesInfo.Add(new FileInfo(Path.Combine(this.root, "b.xml")));
            this.projectManager.Project = project;
            TestSinsPathProvider.ModRootFolder = this.root;

            // The build systems' assembly holds the WPF Build command, which Mono can't load.
            Type[] buildSystemTypes;
            try
            {
                buildSystemTypes = typeof(SoaSE_Mod_Editor.BuildSystem.BuildSystem).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types that fail to load come back as null entries and are dropped, so the rest
                // can still be composed.
                buildSystemTypes = e.Types.Where(type => type != null).ToArray();
            }
            this.container = new CompositionContainer(new TypeCatalog(
                buildSystemTypes.Concat(new[] { typeof(TextFileBuildTask), typeof(TestSinsPathProvider) })));
            // The build systems are composed with the same ProjectManager that holds the test
            // project.
            this.container.ComposeExportedValue(this.projectManager);
        }

        /// <summary>
        /// Picks the build system as the Build command does.
        /// </summary>
        private void Build(BuildType buildType)
        {
            this.container.GetExports<SoaSE_Mod_Editor.BuildSystem.BuildSystem, IBuildTypeMetadata>()
                .First(system => system.Metadata.BuildType == buildType).Value
                .BuildProject(this.projectManager.Project);
        }

        [Fact]
        public void ClearBuildsTheTextFilesIntoAFreshModFolder()
        {
            string modFolder = Path.Combine(this.root, "Mods-Vanilla v1.191", "TestMod");
            Directory.CreateDirectory(modFolder);
            // A stale file that the Clear build has to remove.
            File.WriteAllText(Path.Combine(modFolder, "old.txt"), "from an earlier build");

            this.Build(BuildType.Clear);

            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(modFolder).Select(Path.GetFileName));
            Assert.Equal("text of a", File.ReadAllText(Path.Combine(modFolder, "a.txt")));
        }

        [Fact]
        public void DevBuildsIntoTheDevExecutablesModFolder()
        {
            this.Build(BuildType.Dev);

            // The Dev build reads the developer executable, BasicEditor.dll at 1.0.0.0. That gives
            // v1.000 and a " Dev" suffix.
            Assert.True(File.Exists(Path.Combine(this.root, "Mods-Vanilla v1.000 Dev", "TestMod", "a.txt")));
        }

        [Fact]
        public void PackageZipsTheTextFilesUnderTheProjectsBin()
        {
            this.Build(BuildType.Package);

            using (ZipFile zip = ZipFile.Read(Path.Combine(this.root, "bin", "deployment.zip")))
            {
                // Only a.txt is packed; b.xml is left out.
                Assert.Equal(new[] { "a.txt" }, zip.EntryFileNames);
            }
        }
    }
}
