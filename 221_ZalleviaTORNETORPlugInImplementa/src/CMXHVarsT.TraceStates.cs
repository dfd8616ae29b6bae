/*
 * Defines a saved integer editor variable that holds a trace state, with ten named states and Idle
 * as the default. The name-based constructor builds the list and writes the default. The copy
 * constructors leave the value to IntVar. Value and IntValue read and write one shared base
 * integer.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceStatesT
	// ----------------------------------------
	// Init (0)
	// Idle (16)
	// Start (18)
	// Pretrigger (20)
	// Running (22)
	// WriteData (24)
	// Finish (26)
	// GetData (28)
	// ResetMemory (30)
	// Error (127)
	// ----------------------------------------
	public class TraceStatesT :  IntVar
	{
		/// <summary>
		/// Init is 0, the working states are the even numbers 16 to 30, and Error is 127, so odd
		/// numbers and 1 to 15 have no entry.
		/// </summary>
		public TraceStatesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Init (0)
			enumEntries.Add( "Init", 0 );
			// Idle (16)
			enumEntries.Add( "Idle", 16 );
			// Start (18)
			enumEntries.Add( "Start", 18 );
			// Pretrigger (20)
			enumEntries.Add( "Pretrigger", 20 );
			// Running (22)
			enumEntries.Add( "Running", 22 );
			// WriteData (24)
			enumEntries.Add( "WriteData", 24 );
			// Finish (26)
			enumEntries.Add( "Finish", 26 );
			// GetData (28)
			enumEntries.Add( "GetData", 28 );
			// ResetMemory (30)
			enumEntries.Add( "ResetMemory", 30 );
			// Error (127)
			enumEntries.Add( "Error", 127 );
			// The default text "16" selects Idle and is written only after the entry list is
			// assigned.
			EnumEntries = enumEntries;
			// Default value 'Idle'
			SetValue( "16", null );
		}
		
		public TraceStatesT( TraceStatesT source ): base( source )
		{
		}
		
		protected TraceStatesT( TraceStatesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new TraceStatesEnum Value
		{
			get
			{
				// A state number outside the list, such as 17, still casts to a TraceStatesEnum
				// value.
				return (TraceStatesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Gives the raw state number, such as 127 for Error, without the enum type.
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
