/*
 * Defines a saved integer editor variable choosing which trigger edge starts a trace: rising,
 * trailing or both, numbered 1 to 3. Value and IntValue share one base integer, and the copy
 * constructors defer to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceTriggerEdgesT
	// ----------------------------------------
	// Enum_TraceTriggerEdges_Rising (1)
	// Enum_TraceTriggerEdges_Trailing (2)
	// Enum_TraceTriggerEdges_Both (3)
	// ----------------------------------------
	public class TraceTriggerEdgesT :  IntVar
	{
		/// <summary>
		/// There is no entry at 0. Both, at 3, is numerically the sum of Rising (1) and Trailing
		/// (2), but the list stores it as its own entry. No default is written.
		/// </summary>
		public TraceTriggerEdgesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceTriggerEdges_Rising (1)
			enumEntries.Add( "Enum_TraceTriggerEdges_Rising", 1 );
			// Enum_TraceTriggerEdges_Trailing (2)
			enumEntries.Add( "Enum_TraceTriggerEdges_Trailing", 2 );
			// Enum_TraceTriggerEdges_Both (3)
			enumEntries.Add( "Enum_TraceTriggerEdges_Both", 3 );
			EnumEntries = enumEntries;
		}
		
		public TraceTriggerEdgesT( TraceTriggerEdgesT source ): base( source )
		{
		}
		
		protected TraceTriggerEdgesT( TraceTriggerEdgesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new TraceTriggerEdgesEnum Value
		{
			get
			{
				// The cast passes 0 or any other unlisted number through unchanged.
				return (TraceTriggerEdgesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Reads and writes the edge number directly.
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
