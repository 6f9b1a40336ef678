using System;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor
{
    /// <summary>
    /// Exports a class with MEF, tagging it with the metadata needed by this UI
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [MetadataAttribute]
    public sealed class ExportSinsVersionAttribute : ExportAttribute, ISinsVersionMetadata
    {
        /// <summary>
        /// The type is the MEF contract to export under, and the version is exposed as metadata
        /// through ISinsVersionMetadata.
        /// </summary>
        public ExportSinsVersionAttribute(Type type, SinsVersion version)
            : base(type)
        {
            Version = version;
        }

        public SinsVersion Version { get; private set; }
    }
}
