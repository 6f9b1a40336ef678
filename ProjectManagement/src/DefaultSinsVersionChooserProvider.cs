/*
 * Shows the version chooser dialog modally over the given versions and returns the chosen one, or
 * null when the dialog did not close with a true result.
 */
using System.Collections.Generic;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class DefaultSinsVersionChooserProvider : ISinsVersionChooserProvider
    {
        #region  ISinsVersionChooserProvider Members

        public SinsVersion? PromptSinsVersion(IEnumerable<SinsVersion> supportedVersions)
        {
            var viewModel = new SinsVersionChooserViewModel(supportedVersions);
            var dialog = new SinsVersionChooser(viewModel);
            dialog.ShowDialog();
            // DialogResult is null or false when the window is closed without confirming, and both
            // count as cancel.
            if (dialog.DialogResult.GetValueOrDefault(false))
                return viewModel.SelectedVersion;
            return null;
        }

        #endregion
    }
}
