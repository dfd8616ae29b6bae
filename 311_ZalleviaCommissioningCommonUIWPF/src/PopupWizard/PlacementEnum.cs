/*
 * Explicit values skip 3: Left 0, Top 1, Right 2, Bottom 4, Undefined 8.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard
{
    public enum PlacementEnum
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 4,
        Undefined = 8,
    }
}
