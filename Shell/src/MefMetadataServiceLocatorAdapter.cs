/*
 * Implements the Common Service Locator over a MEF container and adds support for requests of
 * Lazy<T, TMetadata>. Those requests are answered from the container's exports together with their
 * metadata; every other type goes to Prism's plain MEF adapter. The container returns untyped
 * Lazy<object, object> exports, so each one is rewrapped into the requested closed Lazy type. The
 * converter that does this is built through reflection from the generic CreateConversionFunction.
 */
using Microsoft.Practices.Prism.MefExtensions;
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Reflection;

namespace SoaSE_Mod_Editor.Shell
{
    internal class MefMetadataServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private MefServiceLocatorAdapter nonMetadataServiceLocator;
        private CompositionContainer container;

        public MefMetadataServiceLocatorAdapter(CompositionContainer compositionContainer)
        {
            nonMetadataServiceLocator = new MefServiceLocatorAdapter(compositionContainer);
            container = compositionContainer;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            // Only a closed two-argument Lazy takes this path; Lazy<T> and other generic types go
            // to the plain adapter.
            if (serviceType.IsGenericType && serviceType.GetGenericTypeDefinition() == typeof(Lazy<,>))
            {
                var typeArguments = serviceType.GetGenericArguments();
                // typeArguments[0] is the contract type and typeArguments[1] is the metadata view.
                // For example, Lazy<Foo, IFooMeta> asks for Foo exports with IFooMeta metadata.
                return container.GetExports(typeArguments[0], typeArguments[1], null).Select(GenerateConversionFunc(typeArguments));
            }
            else
                return nonMetadataServiceLocator.GetAllInstances(serviceType);
        }

        /// <summary>
        /// Finds the single static non-public CreateConversionFunction and closes it over the two
        /// type arguments. It then binds it to a parameterless delegate and invokes that delegate
        /// to get the converter. The converter is typed with object so that Select can use it
        /// without knowing the types at compile time.
        /// </summary>
        private Func<Lazy<object, object>, object> GenerateConversionFunc(Type[] genericArguments)
        {
            return (Func<Lazy<object, object>, object>)Delegate.CreateDelegate(
                typeof(Func<Func<Lazy<object, object>, object>>),
                GetType().GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(method => method.Name == "CreateConversionFunction")
                    .Select(method => method.MakeGenericMethod(genericArguments[0], genericArguments[1]))
                    .Single())
                .DynamicInvoke();
        }

        private static Func<Lazy<object, object>, Lazy<T, TMetadata>> CreateConversionFunction<T, TMetadata>()
        {
            // The source part is still created lazily, only when the new Lazy's Value is read. The
            // metadata, by contrast, is cast as soon as the converter runs.
            return lazy => new Lazy<T, TMetadata>(() => (T)lazy.Value, (TMetadata)lazy.Metadata);
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            if (serviceType.IsGenericType && serviceType.GetGenericTypeDefinition() == typeof(Lazy<,>))
            {
                var typeArguments = serviceType.GetGenericArguments();
                // Single throws unless exactly one export matches, so a contract with zero or
                // several exports fails this lookup. The key is not used on this path.
                return container.GetExports(typeArguments[0], typeArguments[1], null).Select(GenerateConversionFunc(typeArguments)).Single();
            }
            else
                return nonMetadataServiceLocator.GetInstance(serviceType, key);
        }
    }
}
