/*
 * Metadata view exposing the game version an exported part is tagged with.
 */
namespace SoaSE_Mod_Editor
{
    public interface ISinsVersionMetadata
    {
        SinsVersion Version { get; }
    }
}
