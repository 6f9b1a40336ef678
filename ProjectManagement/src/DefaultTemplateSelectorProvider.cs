/*
 * Shows the template selector modally. When it is confirmed, it returns the entered file name as
 * Key paired with the selected template as Value; null means cancelled.
 */
using System.Collections.Generic;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class DefaultTemplateSelectorProvider : ITemplateSelectorProvider
    {
        #region  ITemplateSelectorProvider Members

        public KeyValuePair<string, ItemTemplate>? PromptForItemTemplate()
        {
            var viewModel = new TemplateSelectorViewModel();
            var dialog = new TemplateSelectorDialog(viewModel);
            dialog.ShowDialog();
            if (dialog.DialogResult.GetValueOrDefault(false))
                return new KeyValuePair<string, ItemTemplate>(viewModel.FileName, viewModel.SelectedTemplate);
            return null;
        }

        #endregion
    }
}
