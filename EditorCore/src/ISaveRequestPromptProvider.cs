/*
 * Declares the save-on-close prompt contract and the three answers it can return.
 */
namespace SoaSE_Mod_Editor.EditorCore {
    public interface ISaveRequestPromptProvider {
        SaveType RequestSave();
    }

    public enum SaveType { Cancel, Save, CloseDontSave };
}
