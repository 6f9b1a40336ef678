/*
 * Packs the built files into the project's bin/deployment.zip, creating the bin folder first when
 * it is missing.
 */
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using SoaSE_Mod_Editor.ProjectManagement;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor.BuildSystem
{
    [ExportBuildSystem(BuildType.Package)]
    class BuildDeploymentPackageSystem : BuildSystem
    {
        [Import]
        public ProjectManager ProjectManager { get; set; }

        protected override void BuildFilesToFinalLocation(IEnumerable<BuildFileInfo> builtFiles)
        {
            using (ZipFile zipFile = new ZipFile())
            {
                foreach (BuildFileInfo buildFile in builtFiles)
                { 
                    // The second argument is the folder inside the archive, so the zip has the
                    // same layout as a built mod folder.
                    zipFile.AddFile(buildFile.TempFile.FullName, buildFile.DirectoryInBuild);
                }
                if (!Directory.Exists(Path.Combine(ProjectManager.Project.RootDirectory, "bin")))
                {
                    Directory.CreateDirectory(Path.Combine(ProjectManager.Project.RootDirectory, "bin"));
                }

                zipFile.Save(Path.Combine(ProjectManager.Project.RootDirectory, "bin", "deployment.zip"));
            }
        }
    }
}
