// Stand-in for Ookii.Dialogs.Wpf's file dialogs, which no package serves here: the settings that
// the open and save dialogs share, handed on to the WPF dialog that each wraps.
using Microsoft.Win32;

namespace Ookii.Dialogs.Wpf
{
    public abstract class VistaFileDialog<TDialog> where TDialog : FileDialog, new()
    {
        protected readonly TDialog Dialog = new TDialog();

        public string Title { get => this.Dialog.Title; set => this.Dialog.Title = value; }

        public string Filter { get => this.Dialog.Filter; set => this.Dialog.Filter = value; }

        public bool CheckFileExists { get => this.Dialog.CheckFileExists; set => this.Dialog.CheckFileExists = value; }

        public bool CheckPathExists { get => this.Dialog.CheckPathExists; set => this.Dialog.CheckPathExists = value; }

        public bool DereferenceLinks { get => this.Dialog.DereferenceLinks; set => this.Dialog.DereferenceLinks = value; }

        public bool ValidateNames { get => this.Dialog.ValidateNames; set => this.Dialog.ValidateNames = value; }

        public bool? ShowDialog()
        {
            return this.Dialog.ShowDialog();
        }
    }
}
