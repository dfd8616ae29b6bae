using System.Collections.Generic;
using Zallevia.Commissioning.Common.Types;

namespace Zallevia.Commissioning.Modules.Trace
{
    /// <summary>
    ///     Provides the next not used color value from the given color list. If all colors used the list beginning from the start
    ///     (cycling behaviour).
    /// </summary>
    public class CommonColorPicker
    {
        /// <summary>
        /// -1 means no color has been handed out yet, so the first Next returns index 0.
        /// </summary>
        private int _lastColorIndex = -1;

        /// <summary>
        ///     A list of default colors if none are provided to the client
        /// </summary>
        public static IReadOnlyList<Color> DefaultColors =>
            new[]
            {
                new Color(255, 0, 145, 205),
                new Color(255, 51, 51, 51),
                new Color(255, 208, 0, 25),
                new Color(255, 0, 150, 60),
                new Color(255, 255, 150, 0),
                new Color(255, 0, 121, 168),
                new Color(255, 125, 129, 135),
                new Color(255, 162, 167, 170),
                new Color(255, 238, 130, 238),
                new Color(255, 144, 238, 144)
            };

        /// <summary>
        ///     The color of the Trigger Info label
        /// </summary>
        public static Color TriggerColorInfo => new Color(255, 125, 129, 135);

        /// <summary>
        ///     Returns the next color in the Plot Color List
        /// </summary>
        /// <returns>Next Color for Plot</returns>
        public Color Next()
        {
            // With ten colors, once index 9 has been returned the index goes back to -1, so the
            // eleventh call returns the first color again.
            if (DefaultColors.Count == _lastColorIndex + 1)
            {
                _lastColorIndex = -1;
            }

            // Pre-increment: the stored index always points at the color most recently returned.
            return DefaultColors[++_lastColorIndex];
        }

        /// <summary>
        ///     Selects the last color from the Plot Color List
        /// </summary>
        public void Back()
        {
            // Stops at -1 so the index never drops below the "nothing picked" state. After one
            // Back, the next Next returns the same color again.
            if (_lastColorIndex > -1)
            {
                _lastColorIndex--;
            }
        }

        /// <summary>
        ///     Resets the counter for the Color Picker
        /// </summary>
        public void Reset()
        {
            // Afterwards the next Next starts at the first color of the list again.
            _lastColorIndex = -1;
        }

        /// <summary>
        ///     Gets the default color.
        /// </summary>
        /// <value>
        ///     The default color.
        /// </value>
        public static Color DefaultColor { get; } = new Color(255, 51, 51, 51);
    }
}
