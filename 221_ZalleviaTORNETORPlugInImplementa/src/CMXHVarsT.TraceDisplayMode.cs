/*
 * Defines a saved integer editor variable choosing how a trace is shown: on a new page, replacing
 * in the same view, or overlaying in the same view, numbered 0 to 2. The typed and raw properties
 * share one base integer.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceDisplayModeT
	// ----------------------------------------
	// NewPage (0)
	// SameViewReplace (1)
	// SameViewOverlay (2)
	// ----------------------------------------
	public class TraceDisplayModeT :  IntVar
	{
		/// <summary>
		/// The three entries are contiguous from 0. No default is written, so the start value comes
		/// from IntVar.
		/// </summary>
		public TraceDisplayModeT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// NewPage (0)
			enumEntries.Add( "NewPage", 0 );
			// SameViewReplace (1)
			enumEntries.Add( "SameViewReplace", 1 );
			// SameViewOverlay (2)
			enumEntries.Add( "SameViewOverlay", 2 );
			EnumEntries = enumEntries;
		}
		
		public TraceDisplayModeT( TraceDisplayModeT source ): base( source )
		{
		}
		
		protected TraceDisplayModeT( TraceDisplayModeT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new TraceDisplayModeEnum Value
		{
			get
			{
				// The cast does no range check, so a stored 3 still yields a TraceDisplayModeEnum
				// value.
				return (TraceDisplayModeEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Reads and writes the number directly, bypassing the enum type.
		/// </summary>
		public int IntValue
		{
			get
			{
				return (int)base.Value;
			}
			set
			{
				base.Value = value;
			}
		}
	}
}
