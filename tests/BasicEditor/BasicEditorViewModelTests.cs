/*
 * Tests the basic text editor's view model against a real file in a new temp folder. xUnit makes a
 * new instance for each test, so the file always starts as "first" and has been loaded into the
 * view model before the test body runs. The class also serves as the save prompt and returns
 * whatever savePath holds.
 */
using System.IO;
using SoaSE_Mod_Editor.BasicEditor;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.BasicEditor
{
    /// <summary>
    /// The test answers the Save As prompt itself.
    /// </summary>
    public class BasicEditorViewModelTests : ISavePromptProvider
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly string path;
        private readonly BasicEditorViewModel viewModel;
        /// <summary>
        /// Null until a test sets it, so a Save As before that gets no location back from the
        /// prompt.
        /// </summary>
        private string savePath;

        public BasicEditorViewModelTests()
        {
            this.path = Path.Combine(this.folder, "a.txt");
            File.WriteAllText(this.path, "first");
            this.viewModel = new BasicEditorViewModel(this) { FileData = new FileInfo(this.path) };
        }

        string ISavePromptProvider.PromptUserForSaveLocation(string promptTitle, string filter, bool overwritePrompt)
        {
            return this.savePath;
        }

        [Fact]
        public void OpeningLoadsTheTextAndAnEditNeedsSaving()
        {
            Assert.Equal("first", this.viewModel.FileText);
            Assert.False(this.viewModel.NeedsToBeSaved);

            this.viewModel.FileText = "second";

            Assert.True(this.viewModel.NeedsToBeSaved);
        }

        [Fact]
        public void SaveWritesTheTextOnlyWhenItWasEdited()
        {
            // The disk changes behind the view model's back. Since nothing was edited, Save
            // doesn't write, and the file keeps the new text.
            File.WriteAllText(this.path, "changed on disk");
            this.viewModel.SaveCommand.Execute(null);
            Assert.Equal("changed on disk", File.ReadAllText(this.path));

            this.viewModel.FileText = "second";
            this.viewModel.SaveCommand.Execute(null);

            Assert.Equal("second", File.ReadAllText(this.path));
            Assert.False(this.viewModel.NeedsToBeSaved);
        }

        [Fact]
        public void SaveAsWritesToThePromptedFileAndEditsThatFromThen()
        {
            this.viewModel.FileText = "second";
            // The prompt returns null here, so the view model stays on the old file and its edit
            // is still unsaved.
            this.viewModel.SaveAsCommand.Execute(null);
            Assert.Equal(this.path, this.viewModel.FileData.FullName);
            Assert.True(this.viewModel.NeedsToBeSaved);

            this.savePath = Path.Combine(this.folder, "b.txt");
            this.viewModel.SaveAsCommand.Execute(null);

            Assert.Equal("second", File.ReadAllText(this.savePath));
            Assert.Equal("first", File.ReadAllText(this.path));
            Assert.Equal(this.savePath, this.viewModel.FileData.FullName);
            Assert.False(this.viewModel.NeedsToBeSaved);
        }
    }
}
