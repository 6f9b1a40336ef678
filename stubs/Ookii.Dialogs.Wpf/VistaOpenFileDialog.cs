// Stand-in for Ookii.Dialogs.Wpf's VistaOpenFileDialog, which no package serves here; it hands on
// to WPF's OpenFileDialog.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public class VistaOpenFileDialog : VistaFileDialog
    {
        private readonly OpenFileDialog dialog;

        public VistaOpenFileDialog()
            : this(new OpenFileDialog())
        {
        }

        private VistaOpenFileDialog(OpenFileDialog dialog)
            : base(dialog)
        {
            this.dialog = dialog;
        }

        public bool Multiselect { get => this.dialog.Multiselect; set => this.dialog.Multiselect = value; }

        public string[] FileNames { get => this.dialog.FileNames; }
    }
}
