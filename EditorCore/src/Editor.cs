/*
 * A WPF user control that hosts one file's editor in a Prism region. It forwards the application
 * Save and Save As commands to its view model and reports changes in activation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;

namespace SoaSE_Mod_Editor.EditorCore {
    public class Editor : UserControl, IActiveAware {
        private bool isActive;

        public Editor() {
            
        }

        /// <summary>
        /// Only this constructor sets the view model and the command bindings; the parameterless
        /// one leaves both unset.
        /// </summary>
        public Editor(EditorViewModel viewModel) {
            this.DataContext = viewModel;
            this.InitializeCommandBindings();
        }

        protected virtual void InitializeCommandBindings() {
            EditorViewModel vm = this.DataContext as EditorViewModel;
            if (vm != null) {
                this.CommandBindings.Add(new ForwardingCommandBinding(ApplicationCommands.Save, vm.SaveCommand));
                this.CommandBindings.Add(new ForwardingCommandBinding(ApplicationCommands.SaveAs, vm.SaveAsCommand));
            }
        }

        public bool IsActive {
            get {
                return this.isActive;
            }
            set {
                // Raises IsActiveChanged only when the value actually flips, so setting the same
                // state twice stays silent.
                if (this.isActive != value) {
                    this.isActive = value;
                    this.OnIsActiveChanged();
                }
            }
        }

        protected void OnIsActiveChanged() {
            EventHandler handler = this.IsActiveChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler IsActiveChanged;
    }
}
