/*
 * Toolbar status levels; ToolBarControlStatusChoseMaxMultiConverter ranks Error highest and never
 * returns Waiting.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon
{
    public enum ToolBarControlStatusEnum
    {
        None,
        ToolTip,
        Waiting,
        Info,
        Warning,
        Error
    }
}
