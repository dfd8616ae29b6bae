/*
 * Adapts the shared trace color picker to WPF by converting each of its colors to a media color,
 * so that the instance methods step through one private picker's sequence while the static
 * properties expose the fixed default and trigger colors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;

using CommonColor = Zallevia.Commissioning.Common.Types.Color;
using CommonColorPicker = Zallevia.Commissioning.Modules.Trace.Interfaces.CommonColorPicker;
using MediaColor = System.Windows.Media.Color;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF
{
    public class ColorPicker
    {
        /// <summary>
        /// Each ColorPicker owns its own inner picker, so calls to Next, Back and Reset on one
        /// instance don't move another instance's position.
        /// </summary>
        private readonly CommonColorPicker _commonColorPicker = new CommonColorPicker();

        /// <summary>
        /// Every read converts the colors again and builds a new array.
        /// </summary>
        public static IEnumerable<MediaColor> DefaultColors => CommonColorPicker.DefaultColors
                                                                            .Select((CommonColor x) => x.ToMediaColor())
                                                                            .ToArray();

        /// <summary>
        /// This is converted once, when the type initializes, whereas TriggerColor is converted
        /// again on each read.
        /// </summary>
        public static MediaColor DefaultColor { get; } = CommonColorPicker.DefaultColor.ToMediaColor();

        public static MediaColor TriggerColor => CommonColorPicker.TriggerColor.ToMediaColor();

        public MediaColor Next()
        {
            return _commonColorPicker.Next().ToMediaColor();
        }

        public void Back()
        {
            _commonColorPicker.Back();
        }

        public void Reset()
        {
            _commonColorPicker.Reset();
        }
    }
}
