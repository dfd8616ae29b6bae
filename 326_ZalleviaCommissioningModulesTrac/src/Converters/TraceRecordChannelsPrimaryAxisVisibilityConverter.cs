using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Converters
{
    // The grid splitter behaviour shows the "add a channel" tip of an empty graph through it, bound to the trace
    // record's channels.

    /// <summary>
    /// Visible while no channel of the list is drawn on the primary Y axis, else collapsed.
    /// </summary>
    public class TraceRecordChannelsPrimaryAxisVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var channels = value as IEnumerable<ITraceRecordChannel>;
            return channels != null && channels.Any(x => x.IsPrimaryAxis && !x.IsXAxis) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
