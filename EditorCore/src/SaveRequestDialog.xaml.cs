/*
 * A modal "Save / Don't save" dialog whose buttons record the choice and then close the window.
 */
using System.Windows;

namespace SoaSE_Mod_Editor.EditorCore {
    /// <summary>
    /// Interaction logic for SaveRequestDialog.xaml
    /// </summary>
    public partial class SaveRequestDialog : Window {
        /// <summary>
        /// Defaults to Cancel, the enum's zero value, so closing the window without pressing a
        /// button reports Cancel.
        /// </summary>
        private SaveType saveType;

        public SaveRequestDialog() {
            InitializeComponent();
        }

        public SaveType SaveType {
            get {
                return this.saveType;
            }
            set {
                this.saveType = value;
            }
        }

        private void SaveClick(object sender, RoutedEventArgs e) {
            this.SaveType = SaveType.Save;
            this.Close();
        }

        /// <summary>
        /// "Don't save" maps to CloseDontSave, which tells the caller to discard the changes and
        /// close.
        /// </summary>
        private void DontSaveClick(object sender, RoutedEventArgs e) {
            this.SaveType = SaveType.CloseDontSave;
            this.Close();
        }
    }
}
