/*
 * Declares ColorEnterMode, whose two values are Rgb and Hex.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations
{
    public enum ColorEnterMode
    {
        Rgb,
        Hex
    }
}
