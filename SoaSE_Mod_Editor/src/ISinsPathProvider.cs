/*
 * Supplies paths to the game executables and the mod root folder.
 */
namespace SoaSE_Mod_Editor
{
    public interface ISinsPathProvider
    {
        string SinsExePath { get; }
        string SinsDevExePath { get; }
        string SinsModRootFolder { get; }
    }
}
