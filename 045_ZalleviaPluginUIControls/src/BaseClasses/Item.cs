namespace Zallevia.Plugin.UI.Controls.BaseClasses;

/// <summary>
/// Catalog entry whose image is supplied as raw XAML markup bytes.
/// </summary>
public interface Item
{
    /// <summary>
    /// XamlMarkup
    /// </summary>
    byte[] XamlMarkup { get; set; }

    /// <summary>
    /// get order code
    /// </summary>
    string OrderCode { get; set; }
}
