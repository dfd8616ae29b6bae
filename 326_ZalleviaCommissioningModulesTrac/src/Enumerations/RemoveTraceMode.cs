/*
 * Declares RemoveTraceMode with three values: Single, All and AllButThis.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations
{
    public enum RemoveTraceMode
    {
        Single,
        All,
        AllButThis
    }
}
