namespace Zallevia.Theme.Icons
{
    // 083, 087, 134, 252 and 300 show the returned text as the icon of a page, entry or status:
    // ControlIcons.GetIcon(name).

    /// <summary>
    /// The control icons of the theme by name. No file holds the icon font's glyph table, so an
    /// icon is shown by its name.
    /// </summary>
    public static class ControlIcons
    {
        public static string GetIcon(string iconName)
        {
            return iconName;
        }
    }
}
