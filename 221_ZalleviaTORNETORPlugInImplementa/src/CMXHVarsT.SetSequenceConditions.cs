/*
 * Defines a saved integer editor variable selecting how sequence mode proceeds, with six
 * conditions numbered 0 to 5. The constructor fills the entry list, and the copy constructors pass
 * everything to IntVar. Value exposes the stored integer as SetSequenceConditionsEnum, while
 * IntValue reads and writes the same integer as a plain number.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// SetSequenceConditionsT
	/// <summary>
	/// Select how to proceed in sequence mode.
	/// </summary>
	// ----------------------------------------
	// Enum_SetSequenceConditions_Inactive (0)
	// Enum_SetSequenceConditions_MCActive (1)
	// Enum_SetSequenceConditions_PositionComparatorActive (2)
	// Enum_SetSequenceConditions_VelocityComparatorActive (3)
	// Enum_SetSequenceConditions_ForceComparatorActive (4)
	// Enum_SetSequenceConditions_TimeComparatorActive (5)
	// ----------------------------------------
	public class SetSequenceConditionsT :  IntVar
	{
		/// <summary>
		/// Inactive is 0, and the remaining five conditions follow contiguously from 1 to 5.
		/// MCActive comes first, then the position, velocity, force and time comparators.
		/// </summary>
		public SetSequenceConditionsT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_SetSequenceConditions_Inactive (0)
			enumEntries.Add( "Enum_SetSequenceConditions_Inactive", 0 );
			// Enum_SetSequenceConditions_MCActive (1)
			enumEntries.Add( "Enum_SetSequenceConditions_MCActive", 1 );
			// Enum_SetSequenceConditions_PositionComparatorActive (2)
			enumEntries.Add( "Enum_SetSequenceConditions_PositionComparatorActive", 2 );
			// Enum_SetSequenceConditions_VelocityComparatorActive (3)
			enumEntries.Add( "Enum_SetSequenceConditions_VelocityComparatorActive", 3 );
			// Enum_SetSequenceConditions_ForceComparatorActive (4)
			enumEntries.Add( "Enum_SetSequenceConditions_ForceComparatorActive", 4 );
			// Enum_SetSequenceConditions_TimeComparatorActive (5)
			enumEntries.Add( "Enum_SetSequenceConditions_TimeComparatorActive", 5 );
			// No default value is written, so the initial number is left to IntVar rather than set
			// to Inactive here.
			EnumEntries = enumEntries;
		}
		
		public SetSequenceConditionsT( SetSequenceConditionsT source ): base( source )
		{
		}
		
		protected SetSequenceConditionsT( SetSequenceConditionsT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Declared with new, so a caller holding this object as an IntVar sees the base property
		/// instead of this typed one.
		/// </summary>
		public new SetSequenceConditionsEnum Value
		{
			get
			{
				// The cast does not check the number against the entries, so a stored 9 still
				// returns an enum value.
				return (SetSequenceConditionsEnum)base.Value;
			}
			set
			{
				// Stores the enum's underlying number; for example, TimeComparatorActive in the
				// list corresponds to 5.
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Reads and writes the same base value as Value, for callers that handle the condition
		/// number directly.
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
