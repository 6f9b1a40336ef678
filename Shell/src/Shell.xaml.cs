/*
 * Defines the main window as a shared MEF export, so every import of it gets one instance.
 */
using System.ComponentModel.Composition;
using System.Windows;
namespace SoaSE_Mod_Editor.Shell
{
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class Shell : Window
    {
        public Shell()
        {
            InitializeComponent();
        }
    }
}
