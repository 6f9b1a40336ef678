// Stand-in for Ookii.Dialogs.Wpf's VistaSaveFileDialog, which no package serves here; it hands on
// to WPF's SaveFileDialog.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public class VistaSaveFileDialog : VistaFileDialog<SaveFileDialog>
    {
        public bool AddExtension { get => this.Dialog.AddExtension; set => this.Dialog.AddExtension = value; }

        public bool CreatePrompt { get => this.Dialog.CreatePrompt; set => this.Dialog.CreatePrompt = value; }

        public bool OverwritePrompt { get => this.Dialog.OverwritePrompt; set => this.Dialog.OverwritePrompt = value; }

        public string FileName { get => this.Dialog.FileName; }
    }
}
