using System;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// Contains information about parameters provided by <see cref="ICatalogImporter"/> implementations
    /// </summary>
    public class ToolParameter
    {
        /// <summary>
        /// The type of the value contained by <see cref="Value"/>
        /// </summary>
        public readonly Type Type;
        /// <summary>
        /// The name of this parameter
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// The value of this parameter
        /// </summary>
        public readonly object Value;
        /// <summary>
        /// The xml template of the parameter in case of template selection parameter (used for identification)
        /// </summary>
        public readonly string Template;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolParameter"/> class.
        /// </summary>
        /// <param name="name">The parameter name</param>
        /// <param name="value">The parameter value</param>
        /// <param name="template">The xml template of the parameter (used for identification)</param>
        public ToolParameter(string name, object value, string template = null)
            : this(value.GetType(), name, value, template)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolParameter"/> class.
        /// </summary>
        /// <param name="type">The type the specified value is expected to have</param>
        /// <param name="name">The parameter name</param>
        /// <param name="value">The parameter value</param>
        /// <param name="template">The xml template of the parameter (used for identification)</param>
        public ToolParameter(Type type, string name, object value = null, string template = null)
        {
            Type = type;
            Name = name;
            Value = value;
            Template = template;
        }
    }
}
