/*
 * Status levels with explicit values zero to five; None is the default.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.Controls.Ribbon
{
    public enum ToolBarControlStatusEnum
    {
        None = 0,
        ToolTip = 1,
        Waiting = 2,
        Info = 3,
        Warning = 4,
        Error = 5,
    }
}
