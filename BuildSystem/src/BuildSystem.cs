/*
 * Defines the build pipeline that every build type shares. BuildProject first runs each project
 * file through the IBuildTask exported for its extension, collecting the results. It then hands
 * them to the subclass's BuildFilesToFinalLocation, which places them in the output. Build types
 * are told apart by IBuildTypeMetadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.IO;
using SoaSE_Mod_Editor.ProjectManagement;

namespace SoaSE_Mod_Editor.BuildSystem
{
    public enum BuildType
    {
        Clear,
        Dev,
        Package
    }

    public interface IBuildTask
    {
        BuildFileInfo BuildFile(FileInfo fileInProject);
    }

    public interface IBuildTypeMetadata
    {
        BuildType BuildType { get; }
    }

    public abstract class BuildSystem
    {
        [ImportMany]
        public IEnumerable<Lazy<IBuildTask, IExtensionMetadata>> ExtensionBuildTasks { get; set; }

        public void BuildProject(Project project)
        {
            BuildFilesToFinalLocation(BuildFilesInProject(project));
        }

        private List<BuildFileInfo> BuildFilesInProject(Project project)
        {
            List<BuildFileInfo> finishedFiles = new List<BuildFileInfo>();

            // The grouping key is the file's Extension, with its leading dot, and it is compared
            // to the task's metadata by exact, case-sensitive string equality.
            foreach (var fileGroup in project.FilesInfo.GroupBy(fileInfo => fileInfo.Extension))
            {
                var task = ExtensionBuildTasks.Where(taskImport => taskImport.Metadata.Extension == fileGroup.Key)
                               .Select(taskImport => taskImport.Value)
                               .FirstOrDefault();
                // Files whose extension has no exported task are left out of the build output.
                if (task != null)
                {
                    foreach (var file in fileGroup)
                    {
                        finishedFiles.Add(task.BuildFile(file));
                    }
                }
            }

            return finishedFiles;
        }

        protected abstract void BuildFilesToFinalLocation(IEnumerable<BuildFileInfo> builtFiles);
    }
}
