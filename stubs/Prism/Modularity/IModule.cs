// Stand-in for Prism 4's modularity contracts, which no package serves here.
namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    /// <summary>
    /// WhenAvailable, the default, has the bootstrapper initialize the module at start.
    /// </summary>
    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }

    public interface IModuleCatalog
    {
    }

    public class ModuleCatalog : IModuleCatalog
    {
    }
}
