/*
 * Defines three circular tick bar categories: Small, Large and Text.
 */
using System.Windows;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Values follow declaration order from zero, so Small is 0 and Text is 2.
    /// </summary>
    public enum CircularTickBarCategory { Small, Large, Text };
}
