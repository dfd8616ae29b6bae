using System;

namespace Zallevia.ToolSuite.Rest.Models.Catalog
{
    /// <summary>
    /// Class to represent a tool parameter
    /// </summary>
    public class ToolParameter
    {
        /// <summary>
        /// Type of this parameter
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Name of this parameter
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value of the parameter
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Template of the value as cs format string
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolParameter"/> class.
        /// </summary>
        public ToolParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolParameter"/> class.
        /// </summary>
        /// <param name="parameter">Tool Parameter</param>
        public ToolParameter(ToolSuite.Core.Managers.Catalog.ToolParameter parameter)
        {
            // Type is a System.Type, so how it serializes depends on the JSON serializer in use.
            Type = parameter.Type;
            Name = parameter.Name;
            Value = parameter.Value;
            // Template is a C# format string used with Value.
            Template = parameter.Template;
        }
    }
}
