using System.IO;
using SoaSE_Mod_Editor.BuildSystem;

namespace SoaSE_Mod_Editor.BasicEditor
{
    /// <summary>
    /// Builds text files, the files of the Text File template, into the mod root unchanged.
    /// </summary>
    [ExportExtension(typeof(IBuildTask), ".txt")]
    public class TextFileBuildTask : IBuildTask
    {
        /// <summary>
        /// The copy keeps the file's name, which becomes its name in the mod, in a new folder of
        /// its own under the temp folder.
        /// </summary>
        public BuildFileInfo BuildFile(FileInfo fileInProject)
        {
            DirectoryInfo buildFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            FileInfo builtFile = fileInProject.CopyTo(Path.Combine(buildFolder.FullName, fileInProject.Name));
            return new BuildFileInfo(string.Empty, builtFile);
        }
    }
}
