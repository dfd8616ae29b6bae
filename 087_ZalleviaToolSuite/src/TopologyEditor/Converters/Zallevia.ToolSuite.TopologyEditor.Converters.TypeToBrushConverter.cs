/*
 * Maps a Guid to a Brush for bindings, with two shared instances, Default and Select. Both hold
 * the same nine keys. They differ in their fallback brush and in the brushes for two keys, where
 * Select returns a darker color. The static constructor fills both tables from
 * Application.Current.Resources, so first access to either instance requires a running application
 * that defines those resource keys. Otherwise the type initializer fails.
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
	[ValueConversion(typeof(Guid), typeof(Brush))]
	public class TypeToBrushConverter : IValueConverter
	{
		/// <summary>
		/// The capacity is only an initial size; the static constructor adds nine entries to each
		/// table.
		/// </summary>
		private readonly Dictionary<Guid, Brush> _colorsByGuid = new Dictionary<Guid, Brush>(2);

		private readonly Brush _defaultBrush;

		public static TypeToBrushConverter Default { get; }

		public static TypeToBrushConverter Select { get; }

		static TypeToBrushConverter()
		{
			// Fallbacks: Default is gray (182,190,198) and Select is about 36 lower per channel
			// (146,154,163), so a selected item of an unlisted type draws darker.
			Default = new TypeToBrushConverter(new SolidColorBrush(Color.FromArgb(byte.MaxValue, 182, 190, 198)));
			Select = new TypeToBrushConverter(new SolidColorBrush(Color.FromArgb(byte.MaxValue, 146, 154, 163)));
			Default._colorsByGuid.Add(new Guid("{758AC86D-ADDA-4670-8240-64A0D7F300C6}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.EthercatDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{758AC86D-ADDA-4670-8240-64A0D7F300C6}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.EthercatDefaultBrush"]);
			Default._colorsByGuid.Add(new Guid("{5D7A31E6-B2FC-40EF-9D35-02818EB51967}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.ApDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{5D7A31E6-B2FC-40EF-9D35-02818EB51967}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.ApDefaultBrush"]);
			Default._colorsByGuid.Add(new Guid("{D801F4C5-CC82-4334-B093-432BA0117538}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.ModBusTcpDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{D801F4C5-CC82-4334-B093-432BA0117538}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.ModBusTcpDefaultBrush"]);
			Default._colorsByGuid.Add(new Guid("{BFD2D1EA-78BA-4CE3-8F79-AFD346679917}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.CanOpenDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{BFD2D1EA-78BA-4CE3-8F79-AFD346679917}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.CanOpenDefaultBrush"]);
			// This key's resource is a Color and not a brush, so a new SolidColorBrush is built
			// around it for each table.
			Default._colorsByGuid.Add(new Guid("{B800DD84-5BA0-44A0-98B1-EB956AD89CCD}"), new SolidColorBrush((Color)Application.Current.Resources["ZalleviaColors.Control"]));
			Select._colorsByGuid.Add(new Guid("{B800DD84-5BA0-44A0-98B1-EB956AD89CCD}"), new SolidColorBrush((Color)Application.Current.Resources["ZalleviaColors.Control"]));
			Default._colorsByGuid.Add(new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.IoLinkWiredDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.IoLinkWiredDefaultBrush"]);
			Default._colorsByGuid.Add(new Guid("{70B28BBA-95A1-4C9C-9890-27783B03E317}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.IoLinkWirelessDefaultBrush"]);
			Select._colorsByGuid.Add(new Guid("{70B28BBA-95A1-4C9C-9890-27783B03E317}"), (SolidColorBrush)Application.Current.Resources["ZalleviaColors.IoLinkWirelessDefaultBrush"]);
			// For this key and the next, Select gets a stronger shade: (255,128,128) becomes
			// (255,0,0) and (80,176,80) becomes (0,128,0); the other keys share one resource brush
			// in both tables.
			Default._colorsByGuid.Add(new Guid("{87B430D0-C69F-44BF-BC35-F6BB57AB601F}"), new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 128, 128)));
			Select._colorsByGuid.Add(new Guid("{87B430D0-C69F-44BF-BC35-F6BB57AB601F}"), new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0)));
			Default._colorsByGuid.Add(new Guid("{B399BA2F-E5EF-4953-9E55-4E389CB0C3BB}"), new SolidColorBrush(Color.FromArgb(byte.MaxValue, 80, 176, 80)));
			Select._colorsByGuid.Add(new Guid("{B399BA2F-E5EF-4953-9E55-4E389CB0C3BB}"), new SolidColorBrush(Color.FromArgb(byte.MaxValue, 0, 128, 0)));
		}

		/// <summary>
		/// Only the static constructor fills the private tables, so an instance made through this
		/// constructor has an empty table and always returns defaultBrush.
		/// </summary>
		public TypeToBrushConverter(Brush defaultBrush)
		{
			_defaultBrush = defaultBrush;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null or non-Guid value is looked up as default(Guid); any key missing from the
			// table returns _defaultBrush.
			if (!_colorsByGuid.TryGetValue((value as Guid?).GetValueOrDefault(), out var value2))
			{
				return _defaultBrush;
			}
			return value2;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
