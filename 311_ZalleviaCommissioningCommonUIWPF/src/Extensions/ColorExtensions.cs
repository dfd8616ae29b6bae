using MediaColor = System.Windows.Media.Color;

namespace Zallevia.Commissioning.Common.UI.WPF.Extensions
{
    // The trace views show the channel colours of the trace records, which are kept as
    // Zallevia.Commissioning.Common.Types.Color.

    public static class ColorExtensions
    {
        /// <summary>
        /// The same colour as a WPF colour.
        /// </summary>
        public static MediaColor ToMediaColor(this Types.Color color) => MediaColor.FromArgb(color.A, color.R, color.G, color.B);
    }
}
