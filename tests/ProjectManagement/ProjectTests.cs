/*
 * Tests that a Project keeps FileNames and FilesInfo in step around RootDirectory: files under the
 * root get relative names and others keep full paths, setting FileNames or RootDirectory rebuilds
 * FilesInfo, and JSON output holds only the version and the names.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SoaSE_Mod_Editor.ProjectManagement;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.ProjectManagement
{
    public class ProjectTests
    {
        /// <summary>
        /// FileInfo does not need the file to exist, so these paths are never created on disk.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "mod");

        [Fact]
        public void FilesUnderTheRootAreNamedRelativeToItAndOthersAbsolutely()
        {
            string outside = Path.Combine(Path.GetTempPath(), "other", "b.txt");
            var project = new Project { RootDirectory = this.root };

            project.FilesInfo.Add(new FileInfo(Path.Combine(this.root, "sub", "a.txt")));
            project.FilesInfo.Add(new FileInfo(outside));

            // The file under the root becomes "sub/a.txt" (with the platform's separator), while
            // the outside file keeps its full path unchanged.
            Assert.Equal(new[] { Path.Combine("sub", "a.txt"), outside }, project.FileNames);
        }

        [Fact]
        public void SettingFileNamesOrANewRootRebuildsFilesInfo()
        {
            var project = new Project { RootDirectory = this.root, FileNames = new[] { "a.txt" } };
            Assert.Equal(new[] { Path.Combine(this.root, "a.txt") }, project.FilesInfo.Select(file => file.FullName));

            string newRoot = Path.Combine(Path.GetTempPath(), "moved");
            // The stored relative name "a.txt" is resolved again against the new root.
            project.RootDirectory = newRoot;
            Assert.Equal(new[] { Path.Combine(newRoot, "a.txt") }, project.FilesInfo.Select(file => file.FullName));

            // The rebuilt list still keeps FileNames in step.
            project.FilesInfo.Add(new FileInfo(Path.Combine(newRoot, "b.txt")));
            Assert.Equal(new[] { "a.txt", "b.txt" }, project.FileNames);
        }

        [Fact]
        public void OnlyTheVersionByNameAndTheFileNamesReachTheProjectFile()
        {
            var project = new Project { RootDirectory = this.root, SinsVersion = SinsVersion.Rebellion, IsTemporary = true, FileNames = new[] { "a.txt" } };

            // The exact string shows that RootDirectory and IsTemporary are left out and that the
            // enum is written by name, not by number.
            Assert.Equal("{\"SinsVersion\":\"Rebellion\",\"FileNames\":[\"a.txt\"]}", JsonConvert.SerializeObject(project));
        }
    }
}
