/*
 * Two directions, with LeftToRight as the default value zero.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard
{
    public enum Direction
    {
        LeftToRight,
        RightToLeft
    }
}
