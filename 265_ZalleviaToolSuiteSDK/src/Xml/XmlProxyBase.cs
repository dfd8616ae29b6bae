/*
 * Base for proxies that carry a Type and Version into the root attributes checked on reading.
 * Values set in code are written unless a deserialized value overrides them. Each attribute is
 * omitted when empty through the Specified pattern.
 */
using System;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.SDK.Xml
{
    public abstract class XmlProxyBase<T> : ProxyBase<T>, ITypeInfo
    {
        private string _storedType;
        private string _storedVersion;

        protected XmlProxyBase()
        {
            // Derived classes can set Type and Version here; the serializer's check reads them
            // from a freshly constructed instance.
            OnConstructing();
        }

        protected virtual void OnConstructing() {}

        [XmlIgnore]
        public string Type { get; set; }

        [XmlIgnore]
        public Version Version { get; set; }

        [XmlAttribute("Type")]
        public string StoredType
        {
            get { return _storedType ?? Type; }
            set
            {
                _storedType = value;
            }
        }

        [XmlAttribute("Version")]
        public string StoredVersion
        {
            get { return _storedVersion ?? Version?.ToString(); }
            set
            {
                _storedVersion = value;
            }
        }

        public bool StoredTypeSpecified => !string.IsNullOrEmpty(StoredType);

        public bool StoredVersionSpecified =>
            !string.IsNullOrEmpty(StoredVersion); 
    }
}
