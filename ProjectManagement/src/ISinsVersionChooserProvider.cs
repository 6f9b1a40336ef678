/*
 * Asks the user to choose one of the given game versions; null means none was chosen.
 */
using System.Collections.Generic;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public interface ISinsVersionChooserProvider
    {
        SinsVersion? PromptSinsVersion(IEnumerable<SinsVersion> supportedVersions);
    }
}
