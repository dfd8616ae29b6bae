/*
 * Lists four corner positions; BottomRight is the default value zero.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Enumerations
{
    public enum IconPosition
    {
        BottomRight,
        BottomLeft,
        TopLeft,
        TopRight
    }
}
