/*
 * Abstracts asking the user to pick a folder, returning its path.
 */
namespace SoaSE_Mod_Editor
{
    public interface IFolderPromptProvider
    {
        string PromptUserForFolder();
    }
}
