/*
 * Cycles through a fixed palette with a per-instance index cursor: Next advances and wraps, Back
 * steps one back, and Reset restarts the cycle.
 */
using Zallevia.Commissioning.Common.Types;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public class CommonColorPicker
    {
        /// <summary>
        /// Builds a new array on each access.
        /// </summary>
        public static IReadOnlyList<Color> DefaultColors => new[]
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

        public static Color TriggerColor => new Color(255, 125, 129, 135);
        /// <summary>
        /// Created once, unlike TriggerColor, which is rebuilt on each access.
        /// </summary>
        public static Color DefaultColor { get; } = new Color(255, 51, 51, 51);

        public Color Next()
        {
            // At the last index, 9, the cursor goes to -1, so the increment yields 0 and the
            // eleventh call restarts the cycle.
            if (DefaultColors.Count == _lastColorIndex + 1)
            {
                _lastColorIndex = -1;
            }

            return DefaultColors[++_lastColorIndex];
        }

        public void Back()
        {
            // Stops at -1 and does not wrap: after Next returned index 3, Back makes the following
            // Next return index 3 again.
            if (_lastColorIndex > -1)
            {
                --_lastColorIndex;
            }
        }

        public void Reset()
        {
            _lastColorIndex = -1;
        }

        #region Fields

        private int _lastColorIndex = -1;

        #endregion Fields
    }
}
