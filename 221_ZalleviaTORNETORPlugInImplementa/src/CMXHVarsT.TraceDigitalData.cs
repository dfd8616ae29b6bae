/*
 * Defines a saved integer editor variable that selects which digital signal a trace records, from
 * eighteen named entries. The constructor fills that list, and the copy constructors leave all
 * copying to IntVar. Value casts the stored base integer to TraceDigitalDataEnum, and IntValue
 * exposes the same integer unchanged, so both views always agree.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceDigitalDataT
	// ----------------------------------------
	// Enum_TraceDigitalData_Inactive (0)
	// Enum_TraceDigitalData_PowerStageActive (33554433)
	// Enum_TraceDigitalData_ControllerEnable (33554434)
	// Enum_TraceDigitalData_GeneralError (33554435)
	// Enum_TraceDigitalData_GeneralWarning (33554439)
	// Enum_TraceDigitalData_PositionComparatorActive (33554441)
	// Enum_TraceDigitalData_VelocityComparatorActive (33554443)
	// Enum_TraceDigitalData_ForceComparatorActive (33554445)
	// Enum_TraceDigitalData_TimeComparatorActive (33554448)
	// Enum_TraceDigitalData_MotionComplete (33554442)
	// Enum_TraceDigitalData_ForceLimitReached (33554452)
	// Enum_TraceDigitalData_StrokeLimitReached (33554453)
	// Enum_TraceDigitalData_VelocityLimitReached (33554454)
	// Enum_TraceDigitalData_QuickStop (33554437)
	// Enum_TraceDigitalData_LimitSwitchNegative (50331648)
	// Enum_TraceDigitalData_LimitSwitchPositive (50331649)
	// Enum_TraceDigitalData_HomingSwitch (50331650)
	// Enum_TraceDigitalData_EncoderIndexPulse (50331652)
	// ----------------------------------------
	public class TraceDigitalDataT :  IntVar
	{
		/// <summary>
		/// Apart from Inactive at 0, the numbers fall into two bands. Thirteen entries lie between
		/// 33554433 and 33554454, and four lie between 50331648 and 50331652. Within each band the
		/// numbers are not contiguous; for example, 33554436 and 50331651 have no entry.
		/// </summary>
		public TraceDigitalDataT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceDigitalData_Inactive (0)
			enumEntries.Add( "Enum_TraceDigitalData_Inactive", 0 );
			// Enum_TraceDigitalData_PowerStageActive (33554433)
			enumEntries.Add( "Enum_TraceDigitalData_PowerStageActive", 33554433 );
			// Enum_TraceDigitalData_ControllerEnable (33554434)
			enumEntries.Add( "Enum_TraceDigitalData_ControllerEnable", 33554434 );
			// Enum_TraceDigitalData_GeneralError (33554435)
			enumEntries.Add( "Enum_TraceDigitalData_GeneralError", 33554435 );
			// Enum_TraceDigitalData_GeneralWarning (33554439)
			enumEntries.Add( "Enum_TraceDigitalData_GeneralWarning", 33554439 );
			// Enum_TraceDigitalData_PositionComparatorActive (33554441)
			enumEntries.Add( "Enum_TraceDigitalData_PositionComparatorActive", 33554441 );
			// Enum_TraceDigitalData_VelocityComparatorActive (33554443)
			enumEntries.Add( "Enum_TraceDigitalData_VelocityComparatorActive", 33554443 );
			// Enum_TraceDigitalData_ForceComparatorActive (33554445)
			enumEntries.Add( "Enum_TraceDigitalData_ForceComparatorActive", 33554445 );
			// Enum_TraceDigitalData_TimeComparatorActive (33554448)
			enumEntries.Add( "Enum_TraceDigitalData_TimeComparatorActive", 33554448 );
			// Enum_TraceDigitalData_MotionComplete (33554442)
			enumEntries.Add( "Enum_TraceDigitalData_MotionComplete", 33554442 );
			// Enum_TraceDigitalData_ForceLimitReached (33554452)
			enumEntries.Add( "Enum_TraceDigitalData_ForceLimitReached", 33554452 );
			// Enum_TraceDigitalData_StrokeLimitReached (33554453)
			enumEntries.Add( "Enum_TraceDigitalData_StrokeLimitReached", 33554453 );
			// Enum_TraceDigitalData_VelocityLimitReached (33554454)
			enumEntries.Add( "Enum_TraceDigitalData_VelocityLimitReached", 33554454 );
			// Enum_TraceDigitalData_QuickStop (33554437)
			enumEntries.Add( "Enum_TraceDigitalData_QuickStop", 33554437 );
			// Enum_TraceDigitalData_LimitSwitchNegative (50331648)
			enumEntries.Add( "Enum_TraceDigitalData_LimitSwitchNegative", 50331648 );
			// Enum_TraceDigitalData_LimitSwitchPositive (50331649)
			enumEntries.Add( "Enum_TraceDigitalData_LimitSwitchPositive", 50331649 );
			// Enum_TraceDigitalData_HomingSwitch (50331650)
			enumEntries.Add( "Enum_TraceDigitalData_HomingSwitch", 50331650 );
			// Enum_TraceDigitalData_EncoderIndexPulse (50331652)
			enumEntries.Add( "Enum_TraceDigitalData_EncoderIndexPulse", 50331652 );
			// The entries are not added in numeric order. MotionComplete (33554442) comes after
			// TimeComparatorActive (33554448), and QuickStop (33554437) comes after
			// VelocityLimitReached (33554454). Code must therefore not rely on entry order
			// matching the numbers. No default follows, so the initial value is left to IntVar.
			EnumEntries = enumEntries;
		}
		
		/// <summary>
		/// Passes the source to IntVar; nothing specific to this type is copied here.
		/// </summary>
		public TraceDigitalDataT( TraceDigitalDataT source ): base( source )
		{
		}
		
		/// <summary>
		/// Passes both flags through unchanged; their effect is decided by IntVar.
		/// </summary>
		protected TraceDigitalDataT( TraceDigitalDataT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Declared with new, so code holding the object as an IntVar reads the base property, not
		/// this typed one.
		/// </summary>
		public new TraceDigitalDataEnum Value
		{
			get
			{
				// The cast does not compare the number with the eighteen entries, so a gap value
				// such as 33554436 still returns an enum value.
				return (TraceDigitalDataEnum)base.Value;
			}
			set
			{
				// Writes the enum's underlying number; all listed numbers fit in an int, the
				// largest being 50331652.
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Lets callers store a raw signal code such as 50331650 without going through
		/// TraceDigitalDataEnum.
		/// </summary>
		public int IntValue
		{
			get
			{
				// Returns the same integer that Value casts, so the two properties never disagree.
				return (int)base.Value;
			}
			set
			{
				base.Value = value;
			}
		}
	}
}
