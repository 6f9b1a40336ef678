/*
 * Shows a message to the user in a modal WPF message box with an OK button.
 */
using System.Windows;

namespace SoaSE_Mod_Editor.Shell
{
    public class DefaultMessageProvider : IMessageProvider
    {
        public void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
