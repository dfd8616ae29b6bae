/*
 * Converts objects to and from XML through intermediate proxy objects. Writing asks the object
 * manager for a proxy and serializes that proxy's runtime type. Reading first peeks at the root's
 * Type and Version attributes and picks a proxy type through the resolver registered for the
 * target type. It then validates that type, deserializes the proxy and lets the proxy create a new
 * object or fill an existing one. Creators, resolvers and attribute overrides must be registered
 * before use, and an instance made with the copy constructor shares all of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.SDK.Xml
{
    public class ProxyXmlSerializer
    {
        /// <summary>
        /// Chooses the concrete proxy type for a target type from the root's Type and Version;
        /// returning null makes deserialization fail.
        /// </summary>
        public delegate Type ProxyResolver(Type objType, XmlDocumentInformation xmlDocumentInformation);

        private readonly ObjectManager _objectManager;

        private readonly Dictionary<Type, ProxyResolver> _proxyResolvers;
    
        public ProxyXmlSerializer()
        {
            _proxyResolvers = new Dictionary<Type, ProxyResolver>();
            _objectManager = new ObjectManager();
            AttributeOverrides = new XmlAttributeOverrides();
        }

        /// <summary>
        /// Only references are copied, so registrations made later on either instance are seen by
        /// both.
        /// </summary>
        public ProxyXmlSerializer(ProxyXmlSerializer source)
        {
            _proxyResolvers = source._proxyResolvers;
            _objectManager = source._objectManager;
            AttributeOverrides = source.AttributeOverrides;
        }

        public void RegisterProxyCreator<T>(ObjectCreator creatorFunc)
        {
            _objectManager.Register<T>(creatorFunc);
        }

        public void RegisterProxyResolver<T>(ProxyResolver proxyResolver)
        {
            // Dictionary.Add throws ArgumentException if a resolver for the same type is already
            // registered, so each exact type has at most one resolver.
            _proxyResolvers.Add(typeof(T), proxyResolver);
        }

        public XmlAttributeOverrides AttributeOverrides { get; private set; }

        public void Serialize<T>(Stream stream, T obj)
        {
            var proxy = _objectManager.Create<object>(obj);

            // When no proxy is produced, nothing is written to the stream.
            if (proxy == null)
                return;

            var serializer = new XmlSerializer(proxy.GetType(), AttributeOverrides);
            serializer.Serialize(new StreamWriter(stream, Encoding.UTF8), proxy);
        }

        public virtual T Deserialize<T>(Stream stream)
        {
            // The stream must support seeking: reading the header restores the position, so the
            // serializer reads the document again from where the header read began.
            var serializer = new XmlSerializer(GetProxyType(typeof(T), XmlDocumentInformation.Load(stream)), AttributeOverrides);
            var proxy = serializer.Deserialize(stream);
            return CreateObject<T>(proxy);
        } 

        public virtual T Deserialize<T>(Stream stream, T obj)
        {
            var serializer = new XmlSerializer(GetProxyType(typeof(T), XmlDocumentInformation.Load(stream)), AttributeOverrides);
            return BuildObject(obj, serializer.Deserialize(stream));
        }

        public string Serialize<T>(T obj)
        {
            var proxyObj = _objectManager.Create<object>(obj);

            // Returns null rather than an empty string when no proxy is produced.
            if (proxyObj == null)
                return null;

            var serializer = new XmlSerializer(proxyObj.GetType(), AttributeOverrides);
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, proxyObj);
                return writer.ToString();
            }
        }

        public virtual T Deserialize<T>(string serializedData)
        {
            // Null or empty input yields default(T) without consulting any resolver.
            if (string.IsNullOrEmpty(serializedData))
            {
                return default(T);
            }

            // Two separate readers are needed because reading the header from a TextReader
            // consumes it without rewinding.
            XmlDocumentInformation info;
            using (var reader = new StringReader(serializedData))
            {
                info = XmlDocumentInformation.Load(reader);
            }

            var serializer = new XmlSerializer(GetProxyType(typeof(T), info), AttributeOverrides);
            using (var reader = new StringReader(serializedData))
            {
                var proxy = serializer.Deserialize(reader);
                return CreateObject<T>(proxy);
            }
        }

        public virtual T Deserialize<T>(string serializedData, T obj)
        {
            XmlDocumentInformation info;
            using (var reader = new StringReader(serializedData))
            {
                info = XmlDocumentInformation.Load(reader);
            }

            // The resolver is looked up by obj's runtime type rather than typeof(T), so a derived
            // instance needs a resolver registered for that derived type.
            var serializer = new XmlSerializer(GetProxyType(obj.GetType(), info), AttributeOverrides);
            using (var reader = new StringReader(serializedData))
            {
                return BuildObject(obj, serializer.Deserialize(reader));
            }
        }

        /// <summary>
        /// The deserialized proxy must implement IProxy&lt;T&gt; for the requested T; any other
        /// proxy type throws.
        /// </summary>
        private static T CreateObject<T>(object proxy)
        {
            var proto = proxy as IProxy<T>;

            if (proto != null)
                return proto.CreateObject();

            throw new InvalidOperationException(string.Format(
                "Unable to build object '{0}' from proxy object '{1}'!!\nThe proxy must derived from '{2}'",
                typeof(T).FullName,
                proxy.GetType(),
                typeof(IProxy<T>).FullName
                ));
        }

        /// <summary>
        /// Same contract as CreateObject, except that the proxy fills the given object and the
        /// result of its BuildObject is returned.
        /// </summary>
        private static T BuildObject<T>(T obj, object proxy)
        {
            var proto = proxy as IProxy<T>;

            if (proto != null)
                return proto.BuildObject(obj);

            throw new InvalidOperationException(string.Format(
                "Unable to build object '{0}' from proxy object '{1}'!!\nThe proxy must derived from '{2}'",
                typeof(T).FullName,
                proxy.GetType(),
                typeof(IProxy<T>).FullName
                ));
        }

        /// <summary>
        /// Lookup is by exact type with no base-type fallback; a missing resolver and a null result
        /// both throw.
        /// </summary>
        private Type GetProxyType(Type objType, XmlDocumentInformation xmlInfo)
        {
            ProxyResolver resolver;
            var proxyType = _proxyResolvers.TryGetValue(objType, out resolver)
                ? resolver(objType, xmlInfo)
                : null;

            if (proxyType == null)
            {
                throw new InvalidOperationException(string.Format("Unable to get proxy for type '{0}' from xml type '{1}' and version '{2}'!!",
                    objType,
                    xmlInfo.Type,
                    xmlInfo.Version));
            }

            // A throwaway instance is created, which needs a parameterless constructor, so the
            // expected Type and Version are whatever the proxy sets while being constructed.
            CheckTypeInfo(Activator.CreateInstance(proxyType), xmlInfo);

            return proxyType;
        }

        private static void CheckTypeInfo<T>(T obj, XmlDocumentInformation xmlInfo)
        {
            // Proxies that do not expose ITypeInfo skip every check.
            var info = obj as ITypeInfo;

            if (info == null)
                return;

            // The string comparison is ordinal and case-sensitive, and two null types count as
            // equal.
            if (xmlInfo.Type != info.Type)
                throw new InvalidOperationException(string.Format("Invalid type '{0}' in Xml file!\nExpected type: '{1}'", xmlInfo.Type, info.Type));

            // A proxy without a Version accepts any version in the file, including none.
            if (info.Version == null)
                return;

            if (xmlInfo.Version == null)
            {
                throw new InvalidOperationException(string.Format("No version info in XML file!\nExpected version: '{0}'", info.Version));
            }

            var version = info.Version;

            // Older or equal versions pass and newer ones are rejected: with expected 1.2, a file
            // at 1.1 or 1.2 passes and a file at 1.3 throws.
            if (xmlInfo.Version > version)
            {
                throw new InvalidOperationException(
                    string.Format("Version in XML file ('{0}') is higher than expected version!\nExpected version: '{1}'", xmlInfo.Version, info.Version));
            }
        }
    }
}
