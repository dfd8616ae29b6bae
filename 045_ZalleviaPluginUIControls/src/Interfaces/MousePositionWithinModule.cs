namespace Zallevia.Plugin.UI.Controls.Interfaces
{
    /// <summary>
    /// Where the mouse is over a module's image while something is dropped on the terminal (its left or right edge, its
    /// middle, or the placeholder of a slot-in), or over no module.
    /// </summary>
    public enum MousePositionWithinModule
    {
        None,
        Left,
        Center,
        Middle,
        PlaceholderCenter,
        Right
    }
}
