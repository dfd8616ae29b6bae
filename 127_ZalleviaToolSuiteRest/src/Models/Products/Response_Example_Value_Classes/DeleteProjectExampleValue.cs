/*
 * Example response shape whose get-only Message is never assigned, so it stays null.
 */
using Zallevia.ToolSuite.Rest.Models.Jobs;

namespace Zallevia.ToolSuite.Rest.Models.Products.Response_Example_Value_Classes
{
    public  class DeleteProjectExampleValue
    {
        public string Message { get; }
    }
}
