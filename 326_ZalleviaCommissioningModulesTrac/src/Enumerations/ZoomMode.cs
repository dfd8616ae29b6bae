/*
 * Declares ZoomMode with three values: Free, ExtentsY and ExtentsAll.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations
{
    public enum ZoomMode
    {
        Free,
        ExtentsY,
        ExtentsAll
    }
}
