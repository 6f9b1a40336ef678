/*
 * Describes the "Empty File" item template, which has no icon and an empty default extension, so
 * it supplies no file suffix.
 */
using System.Windows.Media;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.BasicEditor
{
    public class DefaultFileTemplate : ItemTemplate
    {
        public override ImageSource TemplateIconSource { get { return null; } }

        public override string TemplateName { get { return "Empty File"; } }

        public override string TemplateDescription { get { return "A blank file"; } }

        public override string DefaultExtension { get { return string.Empty; } }
    }
}
