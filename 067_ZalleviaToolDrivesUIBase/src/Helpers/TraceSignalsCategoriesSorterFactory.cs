/*
 * Supplies a comparer for sorting trace signal entries by parameter group key. Only
 * "MostCommonTrace" with a non-null logic gets one; every other key gets null. The comparer orders
 * SignalSelectToolParameterWrapper items by where their parameter id sits in the logic's common
 * trace signal list.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using System.Collections;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
	public static class TraceSignalsCategoriesSorterFactory
	{
		public static IComparer Create(ILogic logic, string parameterGroupKey)
		{
			switch (parameterGroupKey)
			{
				case "MostCommonTrace" when logic != null:
					return new MostCommonTraceSognalsComparer(logic);
				default:
					return null;
			}
		}
	}

	public class MostCommonTraceSognalsComparer : IComparer
	{
		private ILogic logic;

		public MostCommonTraceSognalsComparer(ILogic logic)
		{
			this.logic = logic;
		}
	
		/// <summary>
		/// The common-signal list is fetched again on each comparison. If it is missing, or either
		/// item lacks an identifier, the result is 0 and the items count as equal. For example, ids
		/// at positions 2 and 5 give -1.
		/// </summary>
		public int Compare(object x, object y)
		{
			SignalSelectToolParameterWrapper x1 = x as SignalSelectToolParameterWrapper;
			SignalSelectToolParameterWrapper y1 = y as SignalSelectToolParameterWrapper;
			var traceCommonSignals = logic?.GetTraceCommonSignalsDefinition()?.DataIds;
			if (traceCommonSignals == null || x1?.ToolParameter?.ParameterIdentifier == null || y1?.ToolParameter?.ParameterIdentifier == null)
				return 0;
			var xParameterIndex = traceCommonSignals.IndexOf(x1.ToolParameter.ParameterIdentifier.Id);
			var yParameterIndex = traceCommonSignals.IndexOf(y1.ToolParameter.ParameterIdentifier.Id);
			if (xParameterIndex > yParameterIndex)
			{
				return 1;
			}
			if (xParameterIndex < yParameterIndex)
			{
				return -1;
			}
			return 0;
		}
	}
}
