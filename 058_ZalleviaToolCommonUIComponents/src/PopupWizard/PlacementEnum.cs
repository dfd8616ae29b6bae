/*
 * Popup placement sides with explicit values, Left at zero, Undefined at eight.
 */
namespace Zallevia.Tool.CommonUIComponents.PopupWizard
{
    public enum PlacementEnum
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 4,
        Undefined = 8
    }
}
