/*
 * Hosts the project tree view as a MEF-exported WPF control whose bindings use the injected view
 * model.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace SoaSE_Mod_Editor.ProjectView
{
    /// <summary>
    /// Interaction logic for ProjectViewView.xaml
    /// </summary>
    [Export]
	public partial class ProjectViewView : UserControl
	{
        public ProjectViewView()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// MEF uses this constructor; chaining to this() loads the XAML before the data context is
        /// assigned.
        /// </summary>
        [ImportingConstructor]
        public ProjectViewView(ProjectViewViewModel model) : this()
        {
            this.DataContext = model;
        }
	}
}
