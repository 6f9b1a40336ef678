/*
 * Puts built files into the game's mod folder. The root comes from the path provider for the
 * project's SinsVersion. Below it comes a version-named folder and then a TestMod folder, which is
 * wiped and created again on every build. Subclasses choose which executable's version names the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.Composition;
using System.IO;
using SoaSE_Mod_Editor.ProjectManagement;
using System.Diagnostics;

namespace SoaSE_Mod_Editor.BuildSystem
{
    abstract class BuildToLocationSystem : BuildSystem
    {
        [ImportMany]
        public IEnumerable<Lazy<ISinsPathProvider, ISinsVersionMetadata>>
            PathProviders { get; set; }

        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void BuildFilesToFinalLocation(IEnumerable<BuildFileInfo> builtFiles)
        {
            string modFolder = GetModFolderName();
            DirectoryInfo projectsDirInfo = GetModDirectory();
            DirectoryInfo modRoot = new DirectoryInfo(
                    Path.Combine(projectsDirInfo.FullName, modFolder, "TestMod"));
            // A recursive delete removes files left over from the previous build; as a result,
            // anything placed in TestMod by hand is lost as well.
            if (modRoot.Exists)
            {
                modRoot.Delete(true);
            }
            modRoot.Create();

            CopyFiles(modRoot, builtFiles);
        }

        private void CopyFiles(DirectoryInfo modRoot, IEnumerable<BuildFileInfo> builtFiles)
        {
            // Grouping by target folder lets each subfolder be created once, before its files are
            // moved into it.
            foreach (var fileGroup in builtFiles.GroupBy(fileInfo => fileInfo.DirectoryInBuild))
            {
                String targetDirectory = modRoot.FullName;
                if (fileGroup.Key != string.Empty)
                {
                    // CreateSubdirectory also accepts nested relative paths and does nothing if
                    // the folder already exists.
                    modRoot.CreateSubdirectory(fileGroup.Key);
                    targetDirectory = Path.Combine(modRoot.FullName, fileGroup.Key);
                }

                foreach (var file in fileGroup)
                {
                    // MoveTo moves the temporary file rather than copying it, so it is gone from
                    // its temporary location afterwards, and it throws if the target file already
                    // exists.
                    file.TempFile.MoveTo(Path.Combine(targetDirectory, file.TempFile.Name));
                }
            }
        }

        protected virtual string GetModFolderName()
        {
            var exeVersion = GetExeVersion();
            StringBuilder modFolder = new StringBuilder("Mods-");
            modFolder.Append(ProjectManager.Project.SinsVersion).Append(" v");
            modFolder.Append(exeVersion.FileMajorPart).Append('.');
            modFolder.Append(exeVersion.FileMinorPart).Append(exeVersion.FileBuildPart).Append(exeVersion.FilePrivatePart);

            return modFolder.ToString();
        }

        protected abstract FileVersionInfo GetExeVersion();

        private DirectoryInfo GetModDirectory()
        {
            // First throws if no path provider is exported for the project's SinsVersion.
            var pathProvider = PathProviders.First(
                   import => import.Metadata.Version == ProjectManager.Project.SinsVersion).Value;
            DirectoryInfo modProjMainFolder = new DirectoryInfo(pathProvider.SinsModRootFolder);
            if (!modProjMainFolder.Exists)
            {
                modProjMainFolder.Create();
            }
            return modProjMainFolder;
        }
    }
}
