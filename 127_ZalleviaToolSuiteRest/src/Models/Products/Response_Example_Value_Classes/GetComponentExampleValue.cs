/*
 * Example response shape whose two get-only messages are never assigned and stay null.
 */
namespace Zallevia.ToolSuite.Rest.Models.Products.Response_Example_Value_Classes
{
    public class GetComponentExampleValue
    {
        public string ProjectMessage { get; }
        public string ComponentMessage { get; }
    }
}
