/*
 * Holds the application's menu commands as shared routed commands created on first use, so every
 * binding or menu item reading a property gets the same instance.
 */
using System.Windows.Input;

namespace SoaSE_Mod_Editor
{
    /// <summary>
    /// This static class defines the menu commands for this application
    /// </summary>
    public static class MenuCommands
    {
        /// <summary>
        /// Backing fields stay null until the matching property is first read.
        /// </summary>
        private static RoutedUICommand buildCommand;
        private static RoutedUICommand newModCommand;
        private static RoutedUICommand openModCommand;
        private static RoutedUICommand closeModCommand;
        private static RoutedUICommand addExistingItemCommand;
        private static RoutedUICommand addNewItemCommand;

        public static RoutedUICommand BuildCommand
        {
            get
            {
                // Each getter creates its command on first read and returns that cached instance
                // afterwards, which lets command bindings match it by reference.
                if (buildCommand == null)
                {
                    // Created with no text, name or gestures, so any label shown for it must come
                    // from elsewhere.
                    buildCommand = new RoutedUICommand();
                }

                return buildCommand;
            }
        }

        public static RoutedUICommand NewModCommand
        {
            get
            {
                if (newModCommand == null)
                {
                    newModCommand = new RoutedUICommand();
                }

                return newModCommand;
            }
        }

        public static RoutedUICommand OpenModCommand
        {
            get
            {
                if (openModCommand == null)
                {
                    openModCommand = new RoutedUICommand();
                }

                return openModCommand;
            }
        }


        public static RoutedUICommand CloseModCommand
        {
            get
            {
                if (closeModCommand == null)
                {
                    closeModCommand = new RoutedUICommand();
                }

                return closeModCommand;
            }

        }

        public static RoutedUICommand AddExistingItemCommand
        {
            get
            {
                if (addExistingItemCommand == null)
                {
                    addExistingItemCommand = new RoutedUICommand();
                }

                return addExistingItemCommand;
            }
        }

        /// <summary>
        /// Same create-once pattern; a binding for this command reacts only when it holds this
        /// exact instance.
        /// </summary>
        public static RoutedUICommand AddNewItemCommand
        {
            get
            {
                if (addNewItemCommand == null)
                {
                    addNewItemCommand = new RoutedUICommand();
                }

                return addNewItemCommand;
            }
        }
    }
}
