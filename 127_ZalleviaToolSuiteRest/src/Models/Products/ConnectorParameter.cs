/*
 * Data holder with three string properties and an untyped object Value.
 */
namespace Zallevia.ToolSuite.Rest.Models.Products
{
    public class ConnectorParameter
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public object Value { get; set; }

        public string Template { get; set; }
    }
}
