/*
 * Asks the user to pick a folder in a Vista-style folder browser and returns its path, or null
 * when the dialog is cancelled.
 */
using Ookii.Dialogs.Wpf;

namespace SoaSE_Mod_Editor.Shell
{
    public class DefaultFolderPromptProvider : IFolderPromptProvider
    {
        public string PromptUserForFolder()
        {
            VistaFolderBrowserDialog browseForFolderDialog = new VistaFolderBrowserDialog();

            if (browseForFolderDialog.ShowDialog() == true)
                return browseForFolderDialog.SelectedPath;
            else
                return null;

        }

    }
}
