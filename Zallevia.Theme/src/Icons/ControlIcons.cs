namespace Zallevia.Theme.Icons
{
    // Declared nowhere in the checkout; written from its callers (083, 087, 134, 252, 300), which
    // show the returned text as the icon of a page, entry or status: ControlIcons.GetIcon(name).

    /// <summary>
    /// The control icons of the theme by name. The icon font and its glyph table are not in the
    /// checkout, so an icon is shown by its name.
    /// </summary>
    public static class ControlIcons
    {
        public static string GetIcon(string iconName)
        {
            return iconName;
        }
    }
}
