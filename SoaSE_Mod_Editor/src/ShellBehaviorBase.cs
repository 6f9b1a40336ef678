using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Interactivity;

namespace SoaSE_Mod_Editor
{
    /// <summary>
    /// This marked as InheritedExport to allow composition to handle instances of ShellBehavior derived types
    /// </summary>
    [InheritedExport]
    public abstract class ShellBehaviorBase : Behavior<UIElement>
    {
    }
}
