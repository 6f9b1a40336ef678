/*
 * Window for picking a game version, with the view model as its data context. CloseDialog marks
 * the choice as accepted and closes, which DefaultSinsVersionChooserProvider reads as
 * confirmation.
 */
using System.Windows;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    /// <summary>
    /// Interaction logic for SinsVersionChooser.xaml
    /// </summary>
    public partial class SinsVersionChooser : Window
    {
        public SinsVersionChooser()
        {
            InitializeComponent();
        }

        public SinsVersionChooser(SinsVersionChooserViewModel model)
            : this()
        {
            DataContext = model;
        }

        private void CloseDialog(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
