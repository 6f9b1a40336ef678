/*
 * Pairs a built temporary file with the relative folder it belongs in within the output; an empty
 * string means the root.
 */
using System.IO;

namespace SoaSE_Mod_Editor.BuildSystem
{
    public class BuildFileInfo
    {
        public BuildFileInfo(string directoryInBuild, FileInfo tempFile)
        {
            DirectoryInBuild = directoryInBuild;
            TempFile = tempFile;
        }

        public string DirectoryInBuild { get; private set; }

        public FileInfo TempFile { get; private set; }
    }
}
