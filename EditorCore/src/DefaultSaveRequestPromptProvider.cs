/*
 * Shows the modal save dialog and returns whichever SaveType the user's choice left on it.
 */
using SoaSE_Mod_Editor.EditorCore;

namespace SoaSE_Mod_Editor.EditorCore {
    public class DefaultSaveRequestPromptProvider : ISaveRequestPromptProvider {
        public SaveType RequestSave() {
            var srd = new SaveRequestDialog();
            srd.ShowDialog();
            return srd.SaveType;
        }
    }
}
