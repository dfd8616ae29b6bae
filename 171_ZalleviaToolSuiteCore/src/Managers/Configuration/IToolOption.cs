/*
 * Describes one tool option by name, group, action, description, display order and type, and reads
 * and writes its value as an untyped object.
 */
namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public interface IToolOption
    {
        string Name { get; }

        string GroupName { get; }

        string GroupTitle { get; }

        string Action { get; }

        string Description { get; }

        int Order { get; }

        ToolOptionType OptionType { get; }

        object GetValue();

        void SetValue(object value);
    }
}
