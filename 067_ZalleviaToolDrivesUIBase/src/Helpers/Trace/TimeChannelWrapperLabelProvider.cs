#region

using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Localisation;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;
using System;
using System.Linq;

#endregion

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
	/// <summary>
	/// Formats time-axis labels whose values are milliseconds, choosing microseconds, milliseconds,
	/// seconds or clock time from the visible span and the absolute visible maximum. FormatLabel
	/// also writes the chosen unit into the parent wrapper's DisplayNameOverride on each call.
	/// FormatCursorLabel uses the same thresholds with a finer pattern, always appends the unit and
	/// leaves the wrapper alone. ParentAxis must be set before either method runs.
	/// </summary>
	public sealed class TimeChannelWrapperLabelProvider : NumericLabelProvider
	{
		#region Public methods and operators

		private readonly string _title;
		private TraceChannelResultWrapper _parentWrapper;
		private TraceMode _traceMode;

		public TimeChannelWrapperLabelProvider(TraceChannelResultWrapper parentWrapper)
		{
			_parentWrapper = parentWrapper;			
		}

		/// <summary>
		/// Both properties read the axis on each access. HasNegativeTick asks the tick provider for
		/// the major ticks again every time.
		/// </summary>
		public double RangeDiff => ParentAxis.VisibleRange.Diff.ToDouble();

		public bool HasNegativeTick => ParentAxis.TickProvider.GetMajorTicks(ParentAxis).Min() < 0;

		public TraceMode TraceMode {
			get { return _traceMode; }
            set {  _traceMode = value; }
		}

		/// <summary>
		/// Performs formatting for the axis labels
		/// </summary>
		/// <param name="dataValue">
		/// The dataValue
		/// </param>
		/// <returns>
		/// The <see cref="string"/> with the formatting result.
		/// </returns>
		public override string FormatLabel(IComparable dataValue)
		{
			// need to change display text, so labels with zero are displayed
			// because of floating point tolerance, zero will be displayed differently
			// formatting on high range with ToString of doubles does not work. 
			string stringFormatting = "0.0###";
			// With negative ticks, a span from 1 to 5 keeps "0.0###". Without them it uses "0.0".
			// Any span above 5 uses "0".
			if (HasNegativeTick)
			{
				if (RangeDiff > 5)
					stringFormatting = "0";
			}
			else
			{
				if (RangeDiff > 5)
					stringFormatting = "0";
				else if (RangeDiff <= 5 && RangeDiff >= 1)
					stringFormatting = "0.0";
			}

			if (dataValue is double)
			{
				var value = dataValue.ToDouble();
				var diff = ParentAxis.VisibleRange.Diff.ToDouble();
				var maxValue = Math.Abs(ParentAxis.VisibleRange.Max.ToDouble());
				// The span and the absolute maximum pick the unit. A span of 2 with a maximum of 2
				// gives µs, so 1.5 shows as "1500". A span of 2 with a maximum of 500 gives ms,
				// and a maximum above 10,000 gives s.
				if (diff <= 10)
				{
					if (maxValue <= 10)
					{
						_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [µs]";
						return ConverterToMicro(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " µs" : string.Empty);
					}
					else if (maxValue > 10 && maxValue <= 10_000)
					{
						_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [ms]";
						return ConverterToMilli(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " ms" : string.Empty);
					}
					else if (maxValue > 10_000)
					{
						_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [s]";
						return ConverterToSeconds(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " s" : string.Empty);
					}
				}
				// A span from 10 to 10,000 shows ms unless the absolute maximum exceeds 10,000, in
				// which case it shows s.
				if (diff > 10 && diff <= 10_000)
				{
					if (maxValue <= 10_000)
					{
						_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [ms]";
						return ConverterToMilli(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " ms" : string.Empty);
					}
					else if (maxValue > 10_000)
					{
						_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [s]";
						return ConverterToSeconds(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " s" : string.Empty);
					}
				}
				else if (diff > 10_000 && diff <= 60_000) 
				{
					// A span from 10,000 to 60,000 always shows seconds, so 30,000 becomes "30".
					_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [s]";
					return ConverterToSeconds(value, stringFormatting) + (TraceMode == TraceMode.TraceSecondaryMode ? " s" : string.Empty);
				}
				else if (diff > 60_000)
				{
					// Beyond a 60,000 span, labels are clock text from ConverterToTimeSpan. The
					// localised error text is returned when conversion yields null.
					_parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [h]";
					var labelText = ConverterToTimeSpan(value);
                    return labelText == null ? Translation.TraceChannelWrapperLabelProviderErrorText : labelText + (TraceMode == TraceMode.TraceSecondaryMode ? " h" : string.Empty);
				}
			}
			// Non-double values, and spans that match no branch such as NaN, set AxisTitle
			// directly instead of DisplayNameOverride and print the raw value.
			ParentAxis.AxisTitle = _parentWrapper.Name + " [ms]";
			return string.Format("{0}", dataValue) + (TraceMode == TraceMode.TraceSecondaryMode ? " ms" : string.Empty); //default ms will be calculated in
		}

		public override string FormatCursorLabel(IComparable dataValue)
		{
			if (dataValue is double)
			{
				var value = dataValue.ToDouble();
				var diff = ParentAxis.VisibleRange.Diff.ToDouble();
				var maxValue = Math.Abs(ParentAxis.VisibleRange.Max.ToDouble());
				if (diff <= 10)
				{
					if (maxValue <= 10)
					{
						return ConverterToMicro(value, "0.00#####") + " µs";
					}
					else if (maxValue > 10 && maxValue <= 10_000)
					{
						return ConverterToMilli(value, "0.00#####") + " ms";
					}
					else if (maxValue > 10_000)
					{
						return ConverterToSeconds(value, "0.00#####") + " s";
					}
				}
				if (diff > 10 && diff <= 10_000)
				{
					if (maxValue <= 10_000)
					{
						return ConverterToMilli(value, "0.00#####") + " ms";
					}
					else if (maxValue > 10_000)
					{
						return ConverterToSeconds(value, "0.00#####") + " s";
					}
				}
				else if (diff > 10_000 && diff <= 60_000)
				{
					return ConverterToSeconds(value, "0.00#####") + " s";
				}
				else if (diff > 60_000)
				{
					var labelText = ConverterToTimeSpan(value);
                    return labelText == null ? Translation.TraceChannelWrapperLabelProviderErrorText : labelText + " h";
				}
			}
			return string.Format("{0}", dataValue);
		}

		#endregion

		#region Others

		/// <summary>
		/// Each converter treats its input as milliseconds: microseconds multiply by 1000 and
		/// seconds divide by 1000.
		/// </summary>
		private string ConverterToMicro(double value, string textFormat)
		{
			return (value * 1000).ToString(textFormat);
		}

		private string ConverterToMilli(double value, string textFormat)
		{
			return (value * 1).ToString(textFormat);
		}

		private string ConverterToSeconds(double value, string textFormat)
		{
			return (value / 1_000).ToString(textFormat);
		}

		/// <summary>
		/// Values above 4e14 are rejected before conversion, and an OverflowException from TimeSpan
		/// also yields null. Custom TimeSpan formats print no sign, so "-" is prepended. 3,723,000
		/// gives "01:02:03", and 90,000,000 gives "01.01:00:00".
		/// </summary>
		private string ConverterToTimeSpan(double value)
		{
			try
			{
				if (value > 4e14)
					return null;

				var timeSpan = TimeSpan.FromMilliseconds(value);
				if (value < 0)
				{
					if (timeSpan.Days < 0)
						return string.Format(@"-{0:dd\.hh\:mm\:ss}", timeSpan);
					return string.Format(@"-{0:hh\:mm\:ss}", timeSpan);
				}
				if (timeSpan.Days > 0)
					return string.Format(@"{0:dd\.hh\:mm\:ss}", timeSpan);
				return string.Format(@"{0:hh\:mm\:ss}", timeSpan);
			}
			catch (OverflowException)
			{
				return null;
			}
        }

		#endregion
	}
}
