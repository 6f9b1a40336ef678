// Stand-in for Prism 4's region contracts, which no package serves here.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        IDictionary<string, IRegion> Regions { get; }

        /// <summary>
        /// The view is created through the service locator and shown in the region as soon as
        /// the region exists.
        /// </summary>
        void RegisterViewWithRegion(string regionName, Type viewType);
    }

    public interface IRegion
    {
        /// <summary>
        /// A null name adds a view that GetView can't find.
        /// </summary>
        void Add(object view, string viewName);

        object GetView(string viewName);

        void Activate(object view);

        void Remove(object view);
    }
}
