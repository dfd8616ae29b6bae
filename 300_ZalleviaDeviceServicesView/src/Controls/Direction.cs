/*
 * Lists the two horizontal directions in which a slide transition can move content.
 */
namespace Zallevia.DeviceServices.View.Controls
{
    public enum Direction
    {
        LeftToRight,
        RightToLeft,
    }
}
