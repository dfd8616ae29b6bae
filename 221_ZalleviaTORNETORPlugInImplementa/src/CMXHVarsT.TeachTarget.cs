/*
 * Defines a saved integer editor variable naming which position a teach action writes to, with
 * seven targets numbered 1 to 7. The name-based constructor builds the list and sets
 * SelectedRecordTarget as the default. The copy constructors defer to IntVar, and Value and
 * IntValue give typed and raw views of the stored integer.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TeachTargetT
	/// <summary>
	/// Set the position to teach to the selected position value.
	/// </summary>
	// ----------------------------------------
	// Enum_TeachTarget_SelectedRecordTarget (1)
	// Enum_TeachTarget_AxisZeroPoint (2)
	// Enum_TeachTarget_ProjectZeroPoint (3)
	// Enum_TeachTarget_SoftwareLimitPositive (4)
	// Enum_TeachTarget_SoftwareLimitNegative (5)
	// Enum_TeachTarget_SelectedRecordComparatorPositionMaximum (6)
	// Enum_TeachTarget_SelectedRecordComparatorPositionMinimum (7)
	// ----------------------------------------
	public class TeachTargetT :  IntVar
	{
		/// <summary>
		/// The entries start at 1, so 0 has no name. The record target comes first, then the axis
		/// and project zero points, the two software limits, and finally the comparator maximum and
		/// minimum at 6 and 7.
		/// </summary>
		public TeachTargetT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TeachTarget_SelectedRecordTarget (1)
			enumEntries.Add( "Enum_TeachTarget_SelectedRecordTarget", 1 );
			// Enum_TeachTarget_AxisZeroPoint (2)
			enumEntries.Add( "Enum_TeachTarget_AxisZeroPoint", 2 );
			// Enum_TeachTarget_ProjectZeroPoint (3)
			enumEntries.Add( "Enum_TeachTarget_ProjectZeroPoint", 3 );
			// Enum_TeachTarget_SoftwareLimitPositive (4)
			enumEntries.Add( "Enum_TeachTarget_SoftwareLimitPositive", 4 );
			// Enum_TeachTarget_SoftwareLimitNegative (5)
			enumEntries.Add( "Enum_TeachTarget_SoftwareLimitNegative", 5 );
			// Enum_TeachTarget_SelectedRecordComparatorPositionMaximum (6)
			enumEntries.Add( "Enum_TeachTarget_SelectedRecordComparatorPositionMaximum", 6 );
			// Enum_TeachTarget_SelectedRecordComparatorPositionMinimum (7)
			enumEntries.Add( "Enum_TeachTarget_SelectedRecordComparatorPositionMinimum", 7 );
			// The default that follows is written as the hex text "0x01", which is the number 1
			// and therefore SelectedRecordTarget. It is written after the list is assigned.
			EnumEntries = enumEntries;
			// Default value 'Enum_TeachTarget_SelectedRecordTarget'
			SetValue( "0x01", null );
		}
		
		public TeachTargetT( TeachTargetT source ): base( source )
		{
		}
		
		protected TeachTargetT( TeachTargetT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new TeachTargetEnum Value
		{
			get
			{
				// The cast accepts 0 or any other unlisted number without complaint.
				return (TeachTargetEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Writes the target number directly; for example, 4 selects the positive software limit.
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
