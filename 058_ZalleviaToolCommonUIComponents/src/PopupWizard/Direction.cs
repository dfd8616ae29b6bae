/*
 * Two horizontal directions for the popup wizard: left-to-right, right-to-left.
 */
namespace Zallevia.Tool.CommonUIComponents.PopupWizard
{
    public enum Direction
    {
        LeftToRight,
        RightToLeft
    }
}
