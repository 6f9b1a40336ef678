using System;
using System.ComponentModel.Composition;

namespace SoaSE_Mod_Editor
{
    /// <summary>
    /// Exports a class with MEF, tagging it with the metadata needed by this UI
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ExportExtensionAttribute : ExportAttribute, IExtensionMetadata
    {
        private string extension;

        /// <summary>
        /// The contract type names what is exported, and the extension becomes metadata that
        /// importers can filter on.
        /// </summary>
        public ExportExtensionAttribute(Type contractType, string extension)
            : base(contractType)
        {
            this.extension = extension;
        }

        /// <summary>
        /// This is the value that IExtensionMetadata exposes to importers of this export.
        /// </summary>
        public string Extension
        {
            get
            {
                return extension;
            }
        }
    }
}
