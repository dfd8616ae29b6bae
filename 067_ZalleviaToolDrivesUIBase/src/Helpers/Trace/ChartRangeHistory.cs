#region

using SciChart.Charting.HistoryManagers;
using SciChart.Data.Model;
using System;
using System.Collections.Generic;

#endregion
namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
	/// <summary>
	/// Zoom history entry: equal when both hold the same axis keys with equal ranges.
	/// </summary>
	public class ChartRangeHistory
	{
		public ChartRangeHistory(IDictionary<AxisKey, IRange> ranges)
		{
			this.Ranges = ranges;
		}

		private int AxesCount
		{
			get { return this.Ranges.Count; }
		}
		 
		private IDictionary<AxisKey, IRange> Ranges { get; }
		public string ItemId { get; set; }

		/// <summary>
		/// GetHashCode is not overridden, so these objects are not suited as hash keys.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj as ChartRangeHistory) != null && this.Equals((ChartRangeHistory)obj);
		}

		private bool Equals(ChartRangeHistory other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			
			// With equal counts, one-way key containment proves that the two key sets match.
			if (other.AxesCount != this.AxesCount)
			{
				return false;
			}

			foreach (var range in this.Ranges)
			{
				// Check that the range keys are present in other.ranges and range values match. If not, this instance is not equal to ChartRangeHistory.
				if (!other.Ranges.ContainsKey(range.Key) || !other.Ranges[range.Key].Equals(range.Value))
				{
					return false;
				}
			}

			return true;
		}
	}
}
