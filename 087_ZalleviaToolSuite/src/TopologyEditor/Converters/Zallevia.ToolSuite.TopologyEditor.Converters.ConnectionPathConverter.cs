/*
 * One-way binding converter that copies any sequence of points into a new PointCollection, shared
 * through the static Instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Zallevia.ToolSuite.TopologyEditor.Converters
{
	[ValueConversion(typeof(List<Point>), typeof(PathSegmentCollection))]
	public class ConnectionPathConverter : IValueConverter
	{
		public static ConnectionPathConverter Instance { get; private set; }

		static ConnectionPathConverter()
		{
			Instance = new ConnectionPathConverter();
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null value passes this cast and yields an empty collection; a value that is not a
			// sequence of points makes the cast throw.
			IEnumerable<Point> enumerable = (IEnumerable<Point>)value;
			PointCollection pointCollection = new PointCollection();
			if (enumerable != null)
			{
				foreach (Point item in enumerable)
				{
					pointCollection.Add(item);
				}
			}
			return pointCollection;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only source-to-target conversion is supported.
			throw new NotSupportedException();
		}
	}
}
