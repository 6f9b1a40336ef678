/*
 * Code-behind for the menu view; its Export attribute lets MEF create the instance that the menu
 * region displays.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace SoaSE_Mod_Editor.Menu
{
    [Export]
    public partial class MenuView : UserControl
    {
        public MenuView()
        {
            InitializeComponent();
        }
    }
}
