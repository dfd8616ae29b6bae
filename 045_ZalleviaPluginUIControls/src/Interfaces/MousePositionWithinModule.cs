namespace Zallevia.Plugin.UI.Controls.Interfaces
{
    /// <summary>
    /// Declared nowhere in the checkout; written from the terminal's drop handling: where the mouse is over a module's image
    /// (its left or right edge, its middle, or the placeholder of a slot-in), or over no module.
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
