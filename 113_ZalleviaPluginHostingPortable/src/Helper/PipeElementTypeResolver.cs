/*
 * Finds the generated adapter, remote object and object creator types for a contract interface. It
 * derives a generated assembly name from the interface's assembly and loads that file from the
 * service folder through the factory's assembly loader. It then matches the assembly's types by
 * full-name suffixes built from the interface name. A null interface, value types, strings and
 * arrays of serializable elements need no mapping and get null.
 */
using System;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable.Helper
{
    internal static class PipeElementTypeResolver
    {
        internal static PipeElementsMapper ResolvePipeElementsMapper(Uri serviceBasePath, Type iface, INativeServiceFactory nativeServiceFactory)
        {
            if (iface == null || iface.GetTypeInfo().IsValueType || iface == typeof(string) ||
                (iface.IsArray && iface.GetElementType().GetTypeInfo().IsSerializable))
            {
                return null;
            }

            var serviceName = iface.GetTypeInfo().Assembly.GetName().Name;

            // Example: assembly "Acme.Contract" gives "Acme.Contract.g.dll". The check ignores
            // case, so "Acme.G" only gains ".dll".
            if (!serviceName.EndsWith(".g", StringComparison.OrdinalIgnoreCase))
            {
                serviceName += ".g";
            }
            serviceName += ".dll";

            var serviceUri = new Uri(serviceBasePath.ToString().Trim('/', '\\') + "/" + serviceName);
            var objectCreatorAssembly = nativeServiceFactory.AssemblyLoader.LoadFrom(serviceUri);
            if (objectCreatorAssembly == null)
            {
                throw new ServiceInitializationException(string.Format("Unable to load service for type {0}. Unable to find generated assembly {1}.", iface.FullName, serviceUri));
            }
            var genericPostfix = string.Empty;
            var genericArgumentCount = "0";

            var interfaceName = string.IsNullOrEmpty(iface.Namespace) ? iface.Name : iface.Namespace + "." + iface.Name;
            if (iface.GetTypeInfo().IsGenericType)
            {
                // For IRepo`1 in namespace Ns the name is "Ns.IRepo`1", so the count becomes "1",
                // the postfix "`1" and the name "Ns.IRepo". Non-generic interfaces keep count "0".
                var parts = interfaceName.Split('`');

                if (parts.Length >= 2)
                {
                    genericArgumentCount = parts[1];
                    genericPostfix = "`" + genericArgumentCount;
                }
                interfaceName = parts[0];
            }

            // Strips generated suffixes, so a generated type passed in resolves to the same names
            // as its interface.
            interfaceName = interfaceName
                .Replace("GeneratedAdapter", string.Empty)
                .Replace("GeneratedRemoteObject", string.Empty)
                .Replace(PluginSegmentNames.GeneratedObjectCreatorClassPostfix + genericArgumentCount, string.Empty);

            Type adapterType = null;
            Type remoteType = null;
            Type creatorType = null;

            var adapterPostfix = interfaceName.EnsureEndsWith(PluginSegmentNames.GeneratedAdapterClassPostfix, StringComparison.Ordinal) + genericPostfix;
            var remotePostfix = interfaceName.EnsureEndsWith(PluginSegmentNames.GeneratedRemoteObjectClassPostfix, StringComparison.Ordinal) + genericPostfix;
            // The creator name carries the count without a backtick, for example
            // "Ns.IRepoObjectCreator1", or "Ns.IFooObjectCreator0" when the interface is not
            // generic.
            var creatorPostfix = interfaceName.EnsureEndsWith(PluginSegmentNames.GeneratedObjectCreatorClassPostfix + genericArgumentCount, StringComparison.Ordinal);

            foreach (System.Reflection.TypeInfo exportedType in objectCreatorAssembly.DefinedTypes)
            {
                // The else-if chain lets one type fill at most one slot. The first type whose full
                // name ends with the postfix wins.
                if (adapterType == null && exportedType.FullName.EndsWith(adapterPostfix, StringComparison.Ordinal))
                {
                    adapterType = exportedType.AsType();
                }
                else if(remoteType == null && exportedType.FullName.EndsWith(remotePostfix, StringComparison.Ordinal))
                {
                    remoteType = exportedType.AsType();
                }
                else if (creatorType == null && exportedType.FullName.EndsWith(creatorPostfix, StringComparison.Ordinal))
                {
                    creatorType = exportedType.AsType();
                }

                if (adapterType != null && remoteType != null && creatorType !=null)
                { 
                    break;
                }
            }
            // Adapter and remote must come as a pair, but finding neither is accepted, and a
            // missing creator never throws, so the mapper may hold nulls.
            if ((remoteType != null && adapterType == null) || (adapterType != null && remoteType == null))
            {
                throw new ServiceInitializationException(string.Format("Unable to load service for type {0}. Required generated types not found in assembly {1}.", iface.FullName, serviceUri));
            }

            return new PipeElementsMapper(iface, remoteType, adapterType, creatorType);
        }
    }
}
