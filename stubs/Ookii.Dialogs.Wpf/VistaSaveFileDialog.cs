// Stand-in for Ookii.Dialogs.Wpf's VistaSaveFileDialog, which no package serves here; it hands on
// to WPF's SaveFileDialog.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public class VistaSaveFileDialog : VistaFileDialog
    {
        private readonly SaveFileDialog dialog;

        public VistaSaveFileDialog()
            : this(new SaveFileDialog())
        {
        }

        private VistaSaveFileDialog(SaveFileDialog dialog)
            : base(dialog)
        {
            this.dialog = dialog;
        }

        public bool AddExtension { get => this.dialog.AddExtension; set => this.dialog.AddExtension = value; }

        public bool CreatePrompt { get => this.dialog.CreatePrompt; set => this.dialog.CreatePrompt = value; }

        public bool OverwritePrompt { get => this.dialog.OverwritePrompt; set => this.dialog.OverwritePrompt = value; }

        public string FileName { get => this.dialog.FileName; }
    }
}
