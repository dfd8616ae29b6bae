using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// RecordStartConditionsT
	/// <summary>
	/// Define when positioning to the target position starts when a record is already active.
	/// </summary>
	// ----------------------------------------
	// Enum_RecordStartConditions_Ignore (0)
	// Enum_RecordStartConditions_Delay (2)
	// Enum_RecordStartConditions_Interrupt (1)
	// ----------------------------------------
	public class RecordStartConditionsT :  IntVar
	{
		/// <summary>
		/// The varFactory argument is not used here; the entry list and save flag are built the
		/// same for every instance.
		/// </summary>
		public RecordStartConditionsT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_RecordStartConditions_Ignore (0)
			enumEntries.Add( "Enum_RecordStartConditions_Ignore", 0 );
			// Enum_RecordStartConditions_Delay (2)
			enumEntries.Add( "Enum_RecordStartConditions_Delay", 2 );
			// Enum_RecordStartConditions_Interrupt (1)
			enumEntries.Add( "Enum_RecordStartConditions_Interrupt", 1 );
			// Entries are added in display order, not numeric order, so Delay (2) is listed before
			// Interrupt (1); keep the stored numbers fixed when reordering.
			EnumEntries = enumEntries;
		}
		
		public RecordStartConditionsT( RecordStartConditionsT source ): base( source )
		{
		}
		
		protected RecordStartConditionsT( RecordStartConditionsT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new RecordStartConditionsEnum Value
		{
			get
			{
				// The cast does not check the value; an integer outside the entry list comes back
				// as an undefined enum value.
				return (RecordStartConditionsEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Exposes the raw stored integer for callers that work without the enum type.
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
