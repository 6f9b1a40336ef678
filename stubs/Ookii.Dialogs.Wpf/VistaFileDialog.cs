// Stand-in for Ookii.Dialogs.Wpf's file dialogs, which no package serves here: the settings that
// the open and save dialogs share, handed on to the WPF dialog that each wraps.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public abstract class VistaFileDialog
    {
        private readonly FileDialog dialog;

        protected VistaFileDialog(FileDialog dialog)
        {
            this.dialog = dialog;
        }

        public string Title { get => this.dialog.Title; set => this.dialog.Title = value; }

        public string Filter { get => this.dialog.Filter; set => this.dialog.Filter = value; }

        public bool CheckFileExists { get => this.dialog.CheckFileExists; set => this.dialog.CheckFileExists = value; }

        public bool CheckPathExists { get => this.dialog.CheckPathExists; set => this.dialog.CheckPathExists = value; }

        public bool DereferenceLinks { get => this.dialog.DereferenceLinks; set => this.dialog.DereferenceLinks = value; }

        public bool ValidateNames { get => this.dialog.ValidateNames; set => this.dialog.ValidateNames = value; }

        public bool? ShowDialog()
        {
            return this.dialog.ShowDialog();
        }
    }
}
