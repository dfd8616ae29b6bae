/*
 * Declares three small public enums of named options, each numbered from zero in declaration
 * order.
 */
namespace Zallevia.CustomControls
{
    public enum WorkspaceColors
    {
        Normal,
        Light
    }

    public enum OverflowStrategy
    {
        Wrap,
        Scroll
    }

    public enum InfoType
    {
        Info,
        Ack,
        Warning,
        Error,
    }
}
