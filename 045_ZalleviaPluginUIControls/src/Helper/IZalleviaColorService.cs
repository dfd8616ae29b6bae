using System.Windows.Media;

namespace Zallevia.Plugin.UI.Controls.Helper;

/// <summary>
/// Resolves named theme colors, either as a brush or as a plain color.
/// </summary>
public interface IZalleviaColorService
{
    /// <summary>
    ///     Get the brush color by name
    /// </summary>
    SolidColorBrush GetColorBrush(string name);

    /// <summary>
    ///     Get the color by name
    /// </summary>
    Color GetColor(string name);
}
