using System.Xml.Serialization;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Xml;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Proxy implementation of <see cref="IParameter"/>.
    /// </summary>
    /// <typeparam name="T">The type of the contained value.</typeparam>
    public class ParameterProxy<T> : XmlProxyBase<object>
    {
        /// <summary>
        /// Initializes a new instance of the ParameterProxy class.
        /// </summary>
        public ParameterProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ParameterProxy class.
        /// </summary>
        public ParameterProxy(Parameter<T> parameter)
        {
            // Value is written as an XML attribute, so T must be a simple type; ParameterSetProxy
            // lists the ones it supports, each under its own element name.
            Name = parameter.Name;
            Value = parameter.Value;
            Template = parameter.Template;
        }

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        [XmlAttribute]
        public T Value { get; set; }

        /// <summary>
        /// Gets or sets the template of the parameter.
        /// </summary>
        [XmlAttribute]
        public string Template { get; set; }

        /// <inheritdoc />
        protected override object InnerCreateObject()
        {
            // The base type is object because Parameter<T> differs for each T; ParameterSetProxy
            // casts the results to IParameter.
            return new Parameter<T>(Name, Value, Template);
        }

        /// <summary>
        /// Gets a value indicating whether the <c>Template</c> is set.
        /// </summary>
        public bool TemplateSpecified => !string.IsNullOrEmpty(Template);
    }
}
