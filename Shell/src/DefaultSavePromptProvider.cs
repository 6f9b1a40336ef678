/*
 * Shows a save-file dialog that requires an existing folder and returns the chosen path, or null
 * when the user cancels.
 */
using System.Windows;
using Ookii.Dialogs.Wpf;

namespace SoaSE_Mod_Editor.Shell
{
    public class DefaultSavePromptProvider : ISavePromptProvider
    {
        public string PromptUserForSaveLocation(string promptTitle, string filter, bool overwritePrompt)
        {
            VistaSaveFileDialog saveFileDialog = new VistaSaveFileDialog();

            saveFileDialog.Title = promptTitle;
            // A name typed without an extension gets the extension of the selected filter entry.
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.DereferenceLinks = true;
            saveFileDialog.ValidateNames = true;
            // When overwritePrompt is false, choosing an existing file returns its path without
            // asking for confirmation.
            saveFileDialog.OverwritePrompt = overwritePrompt;
            saveFileDialog.Filter = filter;

            if (saveFileDialog.ShowDialog() == true)
                return saveFileDialog.FileName;
            else
                return null;
        }
    }
}
