/*
 * Window for choosing an item template and file name, bound to a TemplateSelectorViewModel.
 * OnSubmit sets DialogResult to true, which DefaultTemplateSelectorProvider treats as
 * confirmation.
 */
using System.Windows;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    /// <summary>
    /// Interaction logic for TemplateSelectorDialog.xaml
    /// </summary>
    public partial class TemplateSelectorDialog : Window
    {
        public TemplateSelectorDialog()
        {
            InitializeComponent();
        }

        public TemplateSelectorDialog(TemplateSelectorViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        private void OnSubmit(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
