/*
 * XML serialization proxies for metadata. MetaDataProxy turns each MetaData item into a typed
 * MetaDataItemProxy<T> through the ObjectManager and drops items that have no registered proxy. On
 * load, it rebuilds a MetaData by adding the item each proxy creates. The XmlElement attributes
 * map element names such as String or Int to the proxy's generic type. An item's value is written
 * as an attribute, or as a child element when it is a string longer than 80 characters.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Data;


namespace Zallevia.ToolSuite.SDK.Xml
{
    [XmlRoot("MetaDataItem")]
    public class MetaDataItemProxy<T> : MetaDataItemProxy
    {
        private T _value;

        private const int MaxAttrLength = 80;

        public MetaDataItemProxy()
        {
        }

        public MetaDataItemProxy(MetaDataItem<T> item) : base(item)
        {
            _value = item.Value;
        }

        protected override MetaDataItem InnerCreateObject()
        {
            return new MetaDataItem<T>(Name);
        }

        protected override void BuildMembers(MetaDataItem obj)
        {
            base.BuildMembers(obj);

            ((MetaDataItem<T>) obj).Value = _value;
        }

        [XmlAttribute("Value")]
        public T ValueAttribute
        {
            get { return _value; }
            set { _value = value; }
        }

        [XmlElement("Value")]
        public T ValueElement
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// XmlSerializer reads XxxSpecified to decide whether to write Xxx, so exactly one Value
        /// form is written: a 100-character string goes to the element, while a 5-character string
        /// or any non-string value goes to the attribute.
        /// </summary>
        public bool ValueAttributeSpecified => !ValueElementSpecified;

        public bool ValueElementSpecified
        {
            get
            {
                var s = _value as string;
                return s != null && s.Length > MaxAttrLength;
            }
        }
    }

    public abstract class MetaDataItemProxy : XmlProxyBase<MetaDataItem>
    {
        protected MetaDataItemProxy()
        {
        }

        protected MetaDataItemProxy(MetaDataItem item)
        {
            Name = item.Name;
        }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Name is left out of the XML when it is null or empty.
        /// </summary>
        public bool NameSpecified => !string.IsNullOrEmpty(Name);
    }

    [XmlRoot("MetaData")]
    public class MetaDataProxy : XmlProxyBase<MetaData>
    {
        public MetaDataProxy()
        {
        }

        internal MetaDataProxy(MetaData metaData, ObjectManager objManager)
        {
            // CreateOrDefault falls back to each item's runtime type to find its proxy, and items
            // without a registration are dropped silently.
            Items = metaData.Items.Select(item => objManager.CreateOrDefault<MetaDataItemProxy>(item)).Where(item => item != null).ToArray();
        }

        [XmlElement("String", typeof(MetaDataItemProxy<string>))]
        [XmlElement("Bool", typeof(MetaDataItemProxy<bool>))]
        [XmlElement("Int", typeof(MetaDataItemProxy<int>))]
        [XmlElement("Long", typeof(MetaDataItemProxy<long>))]
        [XmlElement("Double", typeof(MetaDataItemProxy<double>))]
        [XmlElement("DateTime", typeof(MetaDataItemProxy<DateTime>))]
        [XmlElement("Guid", typeof(MetaDataItemProxy<Guid>))]
        [XmlElement("RootNodePolicy", typeof(MetaDataItemProxy<RootNodePolicy>))]
        public MetaDataItemProxy[] Items { get; set; }

        protected override MetaData InnerCreateObject()
        {
            return new MetaData();
        }

        protected override void BuildMembers(MetaData metaData)
        {
            // A null Items yields an empty MetaData.
            if (Items != null)
            {
                foreach (var item in Items)
                    metaData.AddItem(item.CreateObject());
            }
        }
    }
}
