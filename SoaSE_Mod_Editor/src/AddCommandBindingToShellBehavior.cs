/*
 * Base for shell behaviors that, while attached to a UI element, add one command binding;
 * subclasses decide what execution does, and by default the command always reports itself as
 * executable.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace SoaSE_Mod_Editor
{
    public abstract class AddCommandBindingToShellBehavior : ShellBehaviorBase
    {
        protected CommandBinding CommandBinding { get; private set; }

        public AddCommandBindingToShellBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Built once in the constructor so the same instance is added on attach and removed on
            // detach.
            CommandBinding = new CommandBinding(command, ExecutedRoutedEvent, CanExecuteRoutedEvent);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.CommandBindings.Add(CommandBinding);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.CommandBindings.Remove(CommandBinding);
        }

        protected abstract void ExecutedRoutedEvent(object sender, ExecutedRoutedEventArgs e);

        protected virtual void CanExecuteRoutedEvent(object sender, CanExecuteRoutedEventArgs e)
        {
            // Marking the query handled stops it from routing further, so this binding alone keeps
            // the command enabled.
            e.CanExecute = true;
            e.Handled = true;
        }
    }
}
