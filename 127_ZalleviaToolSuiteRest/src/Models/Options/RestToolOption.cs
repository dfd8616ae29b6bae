/*
 * Pairs an option name with a value of any type.
 */
namespace Zallevia.ToolSuite.Rest.Models.Options
{
    public class RestToolOption
    {
        public string Name { get; set; }

        public object value { get; set; }
    }
}
