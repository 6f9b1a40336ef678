// Stand-in for Prism 4's ModuleExportAttribute, which no package serves here.
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Modularity;

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    /// <summary>
    /// Exports a module as IModule, named after its type, with what it depends on and when it
    /// starts as metadata.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute, IModuleExport
    {
        public ModuleExportAttribute(Type moduleType)
            : base(typeof(IModule))
        {
            this.ModuleName = moduleType.Name;
            this.DependsOnModuleNames = new string[0];
        }

        public string ModuleName { get; private set; }

        public string[] DependsOnModuleNames { get; set; }

        public InitializationMode InitializationMode { get; set; }
    }

    /// <summary>
    /// The metadata view that ModuleExportAttribute fills in.
    /// </summary>
    public interface IModuleExport
    {
        string ModuleName { get; }

        string[] DependsOnModuleNames { get; }

        InitializationMode InitializationMode { get; }
    }
}
