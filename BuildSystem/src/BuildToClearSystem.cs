/*
 * Clear build: puts the mod into a folder named after the version of the regular game executable
 * for the project's SinsVersion.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using SoaSE_Mod_Editor.ProjectManagement;
using System.Diagnostics;

namespace SoaSE_Mod_Editor.BuildSystem
{
    [ExportBuildSystem(BuildType.Clear)]
    class BuildToClearSystem : BuildToLocationSystem
    {
        protected override FileVersionInfo GetExeVersion()
        {
            var pathProvider = PathProviders.First(
                   import => import.Metadata.Version == ProjectManager.Project.SinsVersion).Value;
            return FileVersionInfo.GetVersionInfo(pathProvider.SinsExePath);
        }
    }
}
