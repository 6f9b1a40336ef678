/*
 * Describes the "Text File" item template; it differs from DefaultFileTemplate only in its name,
 * description and ".txt" default extension, and likewise has no icon.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Prism.ViewModel;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.BasicEditor
{
    public class TextFileTemplate : ItemTemplate
    {
        public override ImageSource TemplateIconSource { get { return null; } }

        public override string TemplateName { get { return "Text File"; } }

        public override string TemplateDescription { get { return "A blank text file"; } }

        /// <summary>
        /// The extension includes its leading dot.
        /// </summary>
        public override string DefaultExtension { get { return ".txt"; } }
    }
}
