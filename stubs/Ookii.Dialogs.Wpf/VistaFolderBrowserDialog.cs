// Stand-in for Ookii.Dialogs.Wpf's VistaFolderBrowserDialog, which no package serves here; it
// hands on to Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public string SelectedPath { get => this.dialog.SelectedPath; }

        public bool? ShowDialog()
        {
            return this.dialog.ShowDialog() == DialogResult.OK;
        }
    }
}
