/*
 * Dev build: uses the dev executable's version and adds " Dev" to the folder name, so it never
 * overwrites the Clear build.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using SoaSE_Mod_Editor.ProjectManagement;
using System.Diagnostics;

namespace SoaSE_Mod_Editor.BuildSystem
{
    [ExportBuildSystem(BuildType.Dev)]
    class BuildToDevSystem : BuildToLocationSystem
    {
        protected override string GetModFolderName()
        {
            // For example, if the base name ends "v1.830", this returns it ending "v1.830 Dev".
            return base.GetModFolderName() + " Dev";
        }

        protected override FileVersionInfo GetExeVersion()
        {
            var pathProvider = PathProviders.First(
                   import => import.Metadata.Version == ProjectManager.Project.SinsVersion).Value;
            return FileVersionInfo.GetVersionInfo(pathProvider.SinsDevExePath);
        }
    }
}
