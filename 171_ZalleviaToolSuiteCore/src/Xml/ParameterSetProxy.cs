using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Xml;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// XML serializable proxy instance of a ParameterSet object.
    /// </summary>
    [XmlRoot("ParameterSet")]
    public class ParameterSetProxy : XmlProxyBase<ParameterSet>
    {
        /// <summary>
        /// Initializes a new instance of the ParameterSetProxy class.
        /// </summary>
        public ParameterSetProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ParameterSetProxy class.
        /// </summary>
        public ParameterSetProxy(ParameterSet parameterSet, ObjectManager objManager)
        {
            // Parameters that the object manager cannot proxy come back null and are dropped, so
            // unsupported parameter types are lost on save without any error.
            Name = parameterSet.Name;
            Parameters = parameterSet.Parameters.Select(item =>
                objManager.CreateOrDefault<object>(item)).Where(item => item != null).ToArray();
        }

        /// <summary>
        /// Gets or sets the name of this instance.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parameters of this instance.
        /// </summary>
        [XmlElement(typeof(ParameterProxy<string>), ElementName = "String")]
        [XmlElement(typeof(ParameterProxy<bool>), ElementName = "Bool")]
        [XmlElement(typeof(ParameterProxy<int>), ElementName = "Int")]
        [XmlElement(typeof(ParameterProxy<long>), ElementName = "Long")]
        [XmlElement(typeof(ParameterProxy<double>), ElementName = "Double")]
        [XmlElement(typeof(ParameterProxy<System.Guid>), ElementName = "Guid")]
        [XmlElement(typeof(ParameterProxy<System.DateTime>), ElementName = "DateTime")]
        public object[] Parameters;

        /// <inheritdoc />
        protected override ParameterSet InnerCreateObject()
        {
            // Only the name is set at creation; the parameters are added later in BuildMembers.
            return new ParameterSet(Name);
        }

        /// <inheritdoc />
        protected override void BuildMembers(ParameterSet parameterSet)
        {
            if (Parameters != null)
            {
                // Entries that are not proxies, or that do not produce an IParameter, are skipped
                // silently.
                parameterSet.AddRange(Parameters.OfType<XmlProxyBase<object>>().Select(proxyItem =>
                    proxyItem.CreateObject()).OfType<IParameter>());
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <c>Name</c> is set.
        /// </summary>
        public bool NameSpecified => !string.IsNullOrEmpty(Name);
    }
}
