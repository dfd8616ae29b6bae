using System;
using System.Collections;
using Zallevia.Common.Forms.Graph;

namespace Zallevia.EditorSDK.Forms.Trace.Model
{
	/// <summary>A recorded signal: its name and its points (x in seconds).</summary>
	[Serializable]
	public class SignalData
	{
		public string Name;
		public PointPairList Points = new PointPairList();

		public SignalData(string name)
		{
			Name = name;
		}
	}

	// Node types of a saved trace session (LocalDeserializationBinder maps their stored names).
	[Serializable] public class ViewNode { }
	[Serializable] public class TraceNode { }
	[Serializable] public class DiagramNode { }
	[Serializable] public class AxisNode { }
	[Serializable] public class SignalNode { }

	/// <summary>The recorded signals of a trace; gives the time range in a unit.</summary>
	public class DataAgent
	{
		private readonly ArrayList signals = new ArrayList();

		public IList Signals { get { return signals; } }

		public void Add(SignalData signal)
		{
			signals.Add(signal);
		}

		private void Range(out double min, out double max)
		{
			min = double.MaxValue;
			max = double.MinValue;
			foreach (SignalData s in signals)
				foreach (PointPair p in s.Points)
				{
					min = Math.Min(min, p.X);
					max = Math.Max(max, p.X);
				}
			if (min > max) { min = 0; max = 1; }
		}

		public double XMinValue(PhysicalUnit unit)
		{
			double min, max;
			Range(out min, out max);
			return unit.FromSI(min);
		}

		public double XMaxValue(PhysicalUnit unit)
		{
			double min, max;
			Range(out min, out max);
			return unit.FromSI(max);
		}

		public double XRangeValueAbs(PhysicalUnit unit)
		{
			double min, max;
			Range(out min, out max);
			return Math.Abs((max - min) * unit.Scale);
		}
	}

	/// <summary>A trace view: its physical units and the translation of its texts.</summary>
	public class TraceView
	{
		private readonly PhysicalSet physicalSet;
		private readonly IEditorServiceProvider serviceProvider;

		public TraceView(IEditorServiceProvider serviceProvider)
			: this(serviceProvider, new PhysicalSet())
		{
		}

		public TraceView(IEditorServiceProvider serviceProvider, PhysicalSet physicalSet)
		{
			this.serviceProvider = serviceProvider;
			this.physicalSet = physicalSet;
		}

		public PhysicalSet PhysicalSet { get { return physicalSet; } }

		/// <summary>Text of a key in the current language (the key if it has none).</summary>
		public string Translate(string key)
		{
			Zallevia.Common.Translation.TranslationTable table = serviceProvider != null ? serviceProvider.TransTable : null;
			return table != null && key != null ? table.Translate(key) : key;
		}

		/// <summary>Symbol of a unit in the current language (key "Unit.&lt;name&gt;", else the symbol).</summary>
		public string Translate(PhysicalUnit unit)
		{
			if (unit == null) return string.Empty;
			string key = "Unit." + unit.Name;
			Zallevia.Common.Translation.TranslationTable table = serviceProvider != null ? serviceProvider.TransTable : null;
			return table != null && table.Contains(key) ? table.Translate(key) : unit.Symbol;
		}
	}
}
