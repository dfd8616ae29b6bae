/*
 * Two arrow styles; SmallFilled is the default value zero.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BlockDiagramBase
{
    public enum ArrowType
    {
        SmallFilled,
        BigLine
    }
}
