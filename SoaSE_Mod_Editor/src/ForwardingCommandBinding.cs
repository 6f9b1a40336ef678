/*
 * Bridges a routed command to a plain ICommand: when the routed command reaches the element
 * holding this binding, both execution and the enabled check are handed to the receiver with the
 * same parameter.
 */
using System;
using System.Windows.Input;

namespace SoaSE_Mod_Editor
{
    public class ForwardingCommandBinding : CommandBinding
    {
        private ICommand receiver;

        public ForwardingCommandBinding(RoutedCommand routedCommand, ICommand receivingCommand)
            :base(routedCommand)
        {
            if (receivingCommand == null)
            {
                throw new ArgumentNullException("receivingCommand");
            }

            Executed += ExecutedForwarder;
            CanExecute += CanExecuteForwarder;
            receiver = receivingCommand;
        }

        private void ExecutedForwarder(object sender, ExecutedRoutedEventArgs e)
        {
            receiver.Execute(e.Parameter);
            // Marked handled so the routed event stops here instead of bubbling on to other
            // bindings.
            e.Handled = true;
        }

        private void CanExecuteForwarder(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = receiver.CanExecute(e.Parameter);
            e.Handled = true;
        }

    }
}
