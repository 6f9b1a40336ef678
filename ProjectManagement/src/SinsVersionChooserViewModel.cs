/*
 * Backs the version chooser. It copies the offered versions into a bindable collection and holds
 * the user's selection, which the provider returns after confirmation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    public class SinsVersionChooserViewModel
    {
        readonly ObservableCollection<SinsVersion> supportedVersions;

        public SinsVersionChooserViewModel(IEnumerable<SinsVersion> versions)
        {
            supportedVersions = new ObservableCollection<SinsVersion>();
            foreach (var version in versions)
            {
                supportedVersions.Add(version);
            }
        }

        public ObservableCollection<SinsVersion> SupportedVersions
        {
            get { return supportedVersions; }
        }

        /// <summary>
        /// Has no change notification. If nothing is picked, it stays the enum's default value,
        /// which is still returned on confirmation.
        /// </summary>
        public SinsVersion SelectedVersion { get; set; }
    }
}
