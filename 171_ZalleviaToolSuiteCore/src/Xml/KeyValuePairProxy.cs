using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// A proxy implementation for the KeyValuePair struct.
    /// </summary>
    public class KeyValuePairProxy : XmlProxyBase<System.Collections.Generic.KeyValuePair<string, string>>
    {
        /// <summary>
        /// Initializes a new instance of the KeyValuePairProxy class.
        /// </summary>
        public KeyValuePairProxy()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the KeyValuePairProxy class.
        /// </summary>
        public KeyValuePairProxy(System.Collections.Generic.KeyValuePair<string, string> kvPair)
        {
            // Key and Value have no XML attributes, so the serializer writes them as child
            // elements.
            this.Key = kvPair.Key;
            this.Value = kvPair.Value;
        }

        /// <summary>
        /// the key 
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// the value
        /// </summary>
        public string Value { get; set; }

        /// <inheritdoc />
        protected override System.Collections.Generic.KeyValuePair<string, string> InnerCreateObject()
        {
            // Null keys or values are passed through as they are, since KeyValuePair does not
            // check them.
            return new System.Collections.Generic.KeyValuePair<string, string>(this.Key, this.Value);
        }
    }
}
