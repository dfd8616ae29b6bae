/*
 * Cycles through a fixed ten-color palette for traces: Next advances a shared index and wraps
 * after the last color, Back moves it one step back so that color comes out again, and Reset
 * starts over. DefaultColor and TriggerColor sit outside the rotation, though they match the
 * second and seventh palette colors.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class ColorPicker
    {
        public Color DefaultColor { get; } = Color.FromArgb(255, 51, 51, 51);
        private readonly List<Color> _colors;
        private int _lastColorIndex = -1;

        public ColorPicker()
        {
            _colors = new List<Color>
            {
                Color.FromArgb(255, 0, 145, 205),
                Color.FromArgb(255, 51, 51, 51),
                Color.FromArgb(255, 208, 0, 25),
                Color.FromArgb(255, 0, 150, 60),
                Color.FromArgb(255, 255, 150, 0),
                Color.FromArgb(255, 0, 121, 168),
                Color.FromArgb(255, 125, 129, 135),
                Color.FromArgb(255, 162, 167, 170),
                Colors.Violet,
                Colors.LightGreen
            };
        }

        public Color TriggerColor => Color.FromArgb(255, 125, 129, 135);

        public Color Next()
        {
            // After the tenth color, index 9 plus one equals Count, so the index resets to -1 and
            // the pre-increment returns index 0.
            if (_colors.Count == _lastColorIndex + 1)
                _lastColorIndex = -1;
            return _colors[++_lastColorIndex];
        }

        public void Back()
        {
            if (_lastColorIndex > -1)
                _lastColorIndex--;
        }


        public void Reset()
        {
            _lastColorIndex = -1;
        }
    }
}
