/*
 * Defines a saved integer editor variable choosing the trace trigger mode, normal (0) or single
 * (1). The typed Value and the raw IntValue read and write the same base integer.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceTriggerModesT
	// ----------------------------------------
	// Enum_TraceTriggerModes_Normal (0)
	// Enum_TraceTriggerModes_Single (1)
	// ----------------------------------------
	public class TraceTriggerModesT :  IntVar
	{
		/// <summary>
		/// Only two entries are listed, and no default follows, so the initial number comes from
		/// IntVar.
		/// </summary>
		public TraceTriggerModesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceTriggerModes_Normal (0)
			enumEntries.Add( "Enum_TraceTriggerModes_Normal", 0 );
			// Enum_TraceTriggerModes_Single (1)
			enumEntries.Add( "Enum_TraceTriggerModes_Single", 1 );
			EnumEntries = enumEntries;
		}
		
		public TraceTriggerModesT( TraceTriggerModesT source ): base( source )
		{
		}
		
		protected TraceTriggerModesT( TraceTriggerModesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Hides the base Value with new, so it applies only through a TraceTriggerModesT
		/// reference.
		/// </summary>
		public new TraceTriggerModesEnum Value
		{
			get
			{
				// The cast does not limit the result to 0 or 1.
				return (TraceTriggerModesEnum)base.Value;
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
