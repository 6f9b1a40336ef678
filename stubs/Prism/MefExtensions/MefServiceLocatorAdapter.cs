// Stand-in for Prism 4's MefServiceLocatorAdapter, which no package serves here.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.MefExtensions
{
    /// <summary>
    /// Resolves a type, or a type under a contract name, from the exports of a MEF container.
    /// </summary>
    public class MefServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly CompositionContainer compositionContainer;

        public MefServiceLocatorAdapter(CompositionContainer compositionContainer)
        {
            this.compositionContainer = compositionContainer;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return this.compositionContainer.GetExports(serviceType, null, null).Select(export => export.Value);
        }

        /// <summary>
        /// Single throws unless exactly one export matches; the base class reports that as an
        /// ActivationException.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return this.compositionContainer.GetExports(serviceType, null, key).Single().Value;
        }
    }
}
