/*
 * Immutable pair of an enum option's integer value and its name, raw or localized.
 */
namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionEnumMember
    {
        public int Value { get; }

        public string Name { get; }

        public ToolOptionEnumMember(int value, string name)
        {
            Value = value;
            Name = name;
        }
    }
}
