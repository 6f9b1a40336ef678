/*
 * Marks a class as a BuildSystem export for one BuildType. MEF exposes that type as metadata
 * through IBuildTypeMetadata, and the command behavior uses it to pick the build system to run.
 */
using System;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor.BuildSystem
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ExportBuildSystemAttribute : ExportAttribute
    {
        public ExportBuildSystemAttribute(BuildType buildType)
            : base(typeof(BuildSystem))
        {
            BuildType = buildType;
        }

        public BuildType BuildType { get; private set; }
    }
}
