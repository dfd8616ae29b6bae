/*
 * Image kinds; zero is None, so the default value means no image.
 */
namespace Zallevia.Plugin.UI.Controls;

public enum ImageType
{
    None = 0,
    XamlMarkup = 1
}
