/*
 * Two arrow styles for block diagrams: SmallFilled and BigLine.
 */
namespace Zallevia.Tool.CommonUIComponents.Controls.BlockDiagramBase
{
    public enum ArrowType
    {
        SmallFilled,
        BigLine
    }
}
