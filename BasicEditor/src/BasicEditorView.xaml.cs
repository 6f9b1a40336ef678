/*
 * Code-behind for the plain-text editor view, exported through ExportExtension as an
 * EditorCore.Editor; the NonShared policy gives each import its own view instance.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.BasicEditor
{
    [ExportExtension(typeof(EditorCore.Editor), null)]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    /// <summary>
    /// Interaction logic for BasicEditorView.xaml
    /// </summary>
    public partial class BasicEditorView : EditorCore.Editor
    {
        /// <summary>
        /// Builds the view without passing a view model to the base class.
        /// </summary>
        public BasicEditorView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// MEF builds the view through this constructor; because BasicEditorViewModel is NonShared,
        /// each view gets its own view model.
        /// </summary>
        [ImportingConstructor]
        public BasicEditorView(BasicEditorViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
