/*
 * Describes a kind of new item; InheritedExport exports every concrete subclass under this
 * contract, and content defaults to an empty string.
 */
using System.ComponentModel.Composition;
using System.Windows.Media;

namespace SoaSE_Mod_Editor
{
    [InheritedExport]
    public abstract class ItemTemplate
    {
        public abstract ImageSource TemplateIconSource { get; }
        public abstract string TemplateName { get; }
        public abstract string TemplateDescription { get; }
        public virtual string DefaultContent { get { return string.Empty; } }
        public abstract string DefaultExtension { get; }
    }
}
