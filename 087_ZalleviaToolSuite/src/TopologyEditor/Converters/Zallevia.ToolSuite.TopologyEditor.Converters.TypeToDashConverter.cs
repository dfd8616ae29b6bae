/*
 * Maps a Guid to a stroke dash array for bindings through the shared Instance. One listed key gets
 * the pattern {2, 2}, equal 2-unit dashes and gaps measured in stroke thicknesses. The eight other
 * listed keys and any unknown or non-Guid value get the shared empty collection, which WPF draws
 * as a solid line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.TopologyEditor.Converters
{
	[ValueConversion(typeof(Guid), typeof(DoubleCollection))]
	public class TypeToDashConverter : IValueConverter
	{
		private readonly Dictionary<Guid, DoubleCollection> _dashByGuid = new Dictionary<Guid, DoubleCollection>(2);

		/// <summary>
		/// One collection object is returned for every solid key and for the fallback, so changing
		/// its contents would change all of those strokes.
		/// </summary>
		private readonly DoubleCollection _defaultDash = new DoubleCollection();

		public static TypeToDashConverter Instance { get; private set; }

		static TypeToDashConverter()
		{
			Instance = new TypeToDashConverter();
		}

		/// <summary>
		/// The table is filled per instance, so unlike TypeToBrushConverter every new instance
		/// carries the same mapping.
		/// </summary>
		public TypeToDashConverter()
		{
			_dashByGuid.Add(new Guid("{758AC86D-ADDA-4670-8240-64A0D7F300C6}"), _defaultDash);
			_dashByGuid.Add(new Guid("{5D7A31E6-B2FC-40EF-9D35-02818EB51967}"), _defaultDash);
			_dashByGuid.Add(new Guid("{D801F4C5-CC82-4334-B093-432BA0117538}"), _defaultDash);
			_dashByGuid.Add(new Guid("{BFD2D1EA-78BA-4CE3-8F79-AFD346679917}"), _defaultDash);
			_dashByGuid.Add(new Guid("{B800DD84-5BA0-44A0-98B1-EB956AD89CCD}"), _defaultDash);
			_dashByGuid.Add(new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"), _defaultDash);
			_dashByGuid.Add(new Guid("{70B28BBA-95A1-4C9C-9890-27783B03E317}"), new DoubleCollection(new List<double> { 2.0, 2.0 }));
			_dashByGuid.Add(new Guid("{87B430D0-C69F-44BF-BC35-F6BB57AB601F}"), _defaultDash);
			_dashByGuid.Add(new Guid("{B399BA2F-E5EF-4953-9E55-4E389CB0C3BB}"), _defaultDash);
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null or non-Guid value is looked up as default(Guid); any key missing from the
			// table returns _defaultDash.
			if (!_dashByGuid.TryGetValue((value as Guid?).GetValueOrDefault(), out var value2))
			{
				return _defaultDash;
			}
			return value2;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
