/*
 * Holds the bindable state of a dialog for choosing an item template and naming a new file. The
 * template list is filled once at construction, and each property raises a change notification
 * only when its value actually changes.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using CommonServiceLocator;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class TemplateSelectorViewModel : NotificationObject
    {
        /// <summary>
        /// Stays null until a template is selected; nothing here checks that it belongs to
        /// ItemTemplates.
        /// </summary>
        ItemTemplate selectedTemplate;
        string fileName;
        ObservableCollection<ItemTemplate> itemTemplates;

        public TemplateSelectorViewModel()
        {
            // Lists every ItemTemplate registered with the container, so plugins loaded later add
            // templates to the next dialog.
            var templates = ServiceLocator.Current.GetAllInstances<ItemTemplate>();
            // Created through the setter before the loop, so the later Add calls notify through
            // CollectionChanged.
            ItemTemplates = new ObservableCollection<ItemTemplate>();
            foreach(var template in templates)
            {
                ItemTemplates.Add(template);
            }
        }
        public ItemTemplate SelectedTemplate
        {
            get { return selectedTemplate; }
            set
            {
                // Compared by reference unless ItemTemplate overloads the operator, so selecting
                // the same instance again raises nothing.
                if(selectedTemplate != value)
                {
                    selectedTemplate = value;
                    RaisePropertyChanged(() => SelectedTemplate);
                }
            }
        }

        public string FileName
        {
            get { return fileName; }
            set
            {
                // Strings compare by value, so an equal name raises no notification.
                if (fileName != value)
                {
                    fileName = value;
                    RaisePropertyChanged(() => FileName);
                }
            }
        }

        public ObservableCollection<ItemTemplate> ItemTemplates
        {
            get { return itemTemplates; }
            set
            {
                if (itemTemplates != value)
                {
                    itemTemplates = value;
                    RaisePropertyChanged(() => ItemTemplates);
                }
            }
        }
    }
}
