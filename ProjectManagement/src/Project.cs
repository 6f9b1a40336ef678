/*
 * Holds a mod project's game version, root folder and file list. Only SinsVersion and FileNames
 * are serialized to JSON, so the root and the temporary flag are not stored. Files are kept twice,
 * as stored name strings in FileNames and as FileInfo objects in FilesInfo, and a change to either
 * rebuilds the other. A RootDirectory change rebuilds FilesInfo so that relative names resolve
 * against the new root.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SoaSE_Mod_Editor.ProjectManagement
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Project : NotificationObject
    {
        ObservableCollection<FileInfo> filesInfo;
        /// <summary>
        /// Starts empty so UpdateFilesInfo can enumerate it before any names are set.
        /// </summary>
        IEnumerable<string> fileNames = Enumerable.Empty<string>();
        SinsVersion sinsVersion;
        /// <summary>
        /// While the root is empty, UpdateFileNames keeps every path absolute.
        /// </summary>
        string rootDirectory = string.Empty;
        private bool isTemporary;

        public Project()
        {
            filesInfo = new ObservableCollection<FileInfo>();
            FilesInfo.CollectionChanged += OnFilesInfoChanged;
        }

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public SinsVersion SinsVersion
        {
            get { return sinsVersion; }
            set
            {
                if (sinsVersion != value)
                {
                    sinsVersion = value;
                    RaisePropertyChanged(() => SinsVersion);
                }
            }
        }

        [JsonProperty]
        public IEnumerable<string> FileNames
        {
            get { return fileNames; }
            set
            {
                // This is a reference comparison, so assigning a new sequence always triggers a
                // rebuild, even with equal contents.
                if (fileNames != value)
                {
                    fileNames = value;
                    RaisePropertyChanged(() => FileNames);
                    // Deserialization sets FileNames while the root is still empty, so relative
                    // names first resolve against the working directory. ParseProjectFile then
                    // sets the root, which rebuilds them.
                    UpdateFilesInfo();
                }
            }
        }

        /// <summary>
        /// Any change to FilesInfo rewrites FileNames with a new query, and that in turn rebuilds
        /// FilesInfo as a new collection instance.
        /// </summary>
        private void OnFilesInfoChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateFileNames();
        }

        private void UpdateFilesInfo()
        {
            // The old collection is detached so later changes to it no longer affect this project.
            // The new one is filled before subscribing, so these Adds do not rewrite FileNames.
            filesInfo.CollectionChanged -= OnFilesInfoChanged;
            filesInfo = new ObservableCollection<FileInfo>();
            foreach (string fileName in fileNames)
            {
                // Rooted names are kept as they are; others are joined to the root, so "a.xml"
                // with root "C:\mod" gives "C:\mod\a.xml".
                if (Path.IsPathRooted(fileName))
                    filesInfo.Add(new FileInfo(fileName));
                else
                    filesInfo.Add(new FileInfo(Path.Combine(RootDirectory, fileName)));
            }
            // Raised because the getter now returns a different collection, and bindings must read
            // it again.
            RaisePropertyChanged(() => FilesInfo);
            filesInfo.CollectionChanged += OnFilesInfoChanged;
        }

        private void UpdateFileNames()
        {
            // Paths under RootDirectory are stored relative, e.g. "C:\mod\a.xml" with root
            // "C:\mod" becomes "a.xml"; other paths, "C:\mod2\a.xml" among them, stay absolute. The
            // query is deferred, so it is read again on each enumeration.
            FileNames = FilesInfo.Select(info => RootDirectory.Length > 0
                                                 && info.FullName.StartsWith(RootDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar)
                                                     ? info.FullName.Substring(RootDirectory.Length)
                                                           .TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                                                     : info.FullName);
        }

        /// <summary>
        /// The instance is replaced on every FileNames or RootDirectory change, including adds to
        /// it, so callers should read it again rather than keep a reference.
        /// </summary>
        public ObservableCollection<FileInfo> FilesInfo
        {
            get { return filesInfo; }
        }

        public string RootDirectory
        {
            get { return rootDirectory; }
            set
            {
                if (rootDirectory != value)
                {
                    rootDirectory = value;
                    RaisePropertyChanged(() => RootDirectory);
                    // Relative names follow the new root; absolute names are unaffected.
                    UpdateFilesInfo();
                }
            }
        }

        /// <summary>
        /// Set by CreateTemporaryProjectFile and not serialized; the add-item commands stay
        /// disabled while it is true.
        /// </summary>
        public bool IsTemporary
        {
            get { return isTemporary; }
            set
            {
                if (isTemporary != value)
                {
                    isTemporary = value;
                    RaisePropertyChanged(() => IsTemporary);
                }
            }
        }
    }
}
