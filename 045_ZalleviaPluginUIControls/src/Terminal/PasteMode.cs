/*
 * Paste kinds; the default value zero is None, neither Cut nor Copy.
 */
namespace Zallevia.Plugin.UI.Controls.Terminal;

public enum PasteMode
{
    None = 0,
    Cut  = 1,
    Copy = 2
}
