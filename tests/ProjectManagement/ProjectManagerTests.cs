using System.IO;
using System.Linq;
using SoaSE_Mod_Editor.ProjectManagement;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.ProjectManagement
{
    public class ProjectManagerTests
    {
        [Fact]
        public void OpenModReadsTheRootAndTheFilesOfASavedProject()
        {
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string projectPath = Path.Combine(root, "a.soasemod");
            var saved = new Project { RootDirectory = root, SinsVersion = SinsVersion.Vanilla };
            saved.FilesInfo.Add(new FileInfo(Path.Combine(root, "a.txt")));
            var manager = new ProjectManager { Project = saved };
            using (var writer = new StreamWriter(projectPath))
            {
                manager.SaveProjectFile(writer);
            }

            var opened = new ProjectManager();
            using (var reader = new StreamReader(projectPath))
            {
                opened.ParseProjectFile(reader);
            }

            Assert.Equal(root, opened.Project.RootDirectory);
            Assert.Equal(SinsVersion.Vanilla, opened.Project.SinsVersion);
            Assert.Equal(new[] { Path.Combine(root, "a.txt") }, opened.Project.FilesInfo.Select(file => file.FullName));
        }
    }
}
