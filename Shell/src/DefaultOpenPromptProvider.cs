/*
 * Shows a multi-select open-file dialog that accepts only existing files and paths, and returns
 * the full path of each selected file.
 */
using Ookii.Dialogs.Wpf;
using System.Collections.Generic;
using System.Linq;
namespace SoaSE_Mod_Editor.Shell
{
    public class DefaultOpenPromptProvider : IOpenPromptProvider
    {
        public IEnumerable<string> PromptUserForFiles(string promptTitle, string filter)
        {
            VistaOpenFileDialog openFileDialog = new VistaOpenFileDialog();

            openFileDialog.Title = promptTitle;
            openFileDialog.Filter = filter;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DereferenceLinks = true;
            openFileDialog.Multiselect = true;
            openFileDialog.ValidateNames = true;

            // A cancelled dialog returns an empty sequence rather than null, so callers can
            // iterate the result directly.
            if (openFileDialog.ShowDialog() == true)
                return openFileDialog.FileNames;
            else
                return Enumerable.Empty<string>();
        }
    }
}
