/*
 * Corner at which a small icon is placed. BottomRight is both the enum's default and the
 * constructor's default.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Enumerations {
    public enum IconPosition {
        BottomRight,
        BottomLeft,
        TopLeft,
        TopRight
    }
}
