/*
 * Defines a saved integer editor variable choosing between a new trace page (0) and the current
 * page (1). It is a separate type from TraceDisplayModeT: both use 0 for a new page, but 1 means
 * CurrentPage here and SameViewReplace there, so numbers cannot be moved between them unchecked.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceDisplayModesT
	/// <summary>
	/// Determines the display mode of the trace.
	/// </summary>
	// ----------------------------------------
	// Enum_TraceDisplayModes_NewPage (0)
	// Enum_TraceDisplayModes_CurrentPage (1)
	// ----------------------------------------
	public class TraceDisplayModesT :  IntVar
	{
		/// <summary>
		/// Only 0 and 1 are listed; no default follows, so the initial number is left to IntVar.
		/// </summary>
		public TraceDisplayModesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceDisplayModes_NewPage (0)
			enumEntries.Add( "Enum_TraceDisplayModes_NewPage", 0 );
			// Enum_TraceDisplayModes_CurrentPage (1)
			enumEntries.Add( "Enum_TraceDisplayModes_CurrentPage", 1 );
			EnumEntries = enumEntries;
		}
		
		public TraceDisplayModesT( TraceDisplayModesT source ): base( source )
		{
		}
		
		protected TraceDisplayModesT( TraceDisplayModesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Hides the base Value with new, so this typed view is reached only through a
		/// TraceDisplayModesT reference.
		/// </summary>
		public new TraceDisplayModesEnum Value
		{
			get
			{
				// A stored 2 passes the cast even though it has no entry here.
				return (TraceDisplayModesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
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
