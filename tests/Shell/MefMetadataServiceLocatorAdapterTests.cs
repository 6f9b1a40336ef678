/*
 * Checks the adapter over a MEF container whose catalog holds one type: Lazy requests with
 * metadata return that export with its extension, and plain interface requests return the
 * instance.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using SoaSE_Mod_Editor.BasicEditor;
using SoaSE_Mod_Editor.BuildSystem;
using SoaSE_Mod_Editor.Shell;
using Xunit;

namespace SoaSE_Mod_Editor.Tests.Shell
{
    public class MefMetadataServiceLocatorAdapterTests
    {
        [Fact]
        public void LazyRequestsCarryTheExportsMetadataAndOthersGoToThePlainAdapter()
        {
            var adapter = new MefMetadataServiceLocatorAdapter(new CompositionContainer(new TypeCatalog(typeof(TextFileBuildTask))));

            // Single throws if the catalog yields zero or more than one matching export.
            var buildTask = adapter.GetAllInstances<Lazy<IBuildTask, IExtensionMetadata>>().Single();
            Assert.Equal(".txt", buildTask.Metadata.Extension);
            Assert.IsType<TextFileBuildTask>(buildTask.Value);
            Assert.Equal(".txt", adapter.GetInstance<Lazy<IBuildTask, IExtensionMetadata>>().Metadata.Extension);
            // A plain interface request returns the created object itself, not a Lazy wrapper.
            Assert.IsType<TextFileBuildTask>(adapter.GetInstance<IBuildTask>());
        }
    }
}
