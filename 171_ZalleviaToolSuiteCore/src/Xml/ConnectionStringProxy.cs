using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Xml serializable proxy of the <see cref="ConnectionString"/> object.
    /// </summary>
    public class ConnectionStringProxy:XmlProxyBase<ConnectionString>
    {
        /// <summary>
        /// Initializes a new instance of the ConnectionStringProxy class.
        /// </summary>
        public ConnectionStringProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionStringProxy class.
        /// </summary>
        public ConnectionStringProxy(ConnectionString connectionString)
        {
            // Type is kept as its string form; InnerCreateObject hands that string straight back
            // to the ConnectionString constructor.
            this.Name = connectionString.Name;
            this.TypeProxy = connectionString.Type?.ToString();
            this.Value = connectionString.Value;
            // A null parameter collection stays null rather than becoming an empty array, and
            // reading back keeps that distinction.
            this.Parameters = connectionString.Parameters?.Select(conn => new KeyValuePairProxy(conn))
                .ToArray();
        }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Type
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string TypeProxy { get; set; }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the Parameters
        /// </summary>
        [System.Xml.Serialization.XmlArray("Parameters"), System.Xml.Serialization.XmlArrayItem("KeyValuePair", typeof(KeyValuePairProxy))]
        public KeyValuePairProxy[] Parameters { get; set; }

        /// <inheritdoc />
        protected override ConnectionString InnerCreateObject()
        {

            var name = this.Name;
            var type = this.TypeProxy;
            var value = this.Value;
            // Key/value pairs are rebuilt in order; duplicate keys are passed on unchanged because
            // nothing here checks for them.
            var parameters = this.Parameters?.Select(keyValuePairProxy =>
                    new KeyValuePair<string, string>(keyValuePairProxy.Key, keyValuePairProxy.Value))
                .ToArray();
            return new ConnectionString(name, type, value, parameters);
        }
    }
}
