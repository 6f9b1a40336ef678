/*
 * Asks for a new item's file name and template; null means cancelled.
 */
using System.Collections.Generic;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public interface ITemplateSelectorProvider
    {
        KeyValuePair<string, ItemTemplate>? PromptForItemTemplate();
    }
}
