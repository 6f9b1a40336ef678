// Stand-in for Ookii.Dialogs.Wpf's VistaOpenFileDialog, which no package serves here; it hands on
// to WPF's OpenFileDialog.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public class VistaOpenFileDialog : VistaFileDialog<OpenFileDialog>
    {
        public bool Multiselect { get => this.Dialog.Multiselect; set => this.Dialog.Multiselect = value; }

        public string[] FileNames { get => this.Dialog.FileNames; }
    }
}
