/*
 * Defines a saved integer editor variable whose entry list allows three axis switch-position
 * regions, numbered 0 to 2. Value and IntValue both work on the same base integer: one typed as
 * AxisSwitchPositionRegionEnum, the other as a plain int.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// AxisSwitchPositionRegionT
	/// <summary>
	/// Identifies the switching position of the axis.
	/// </summary>
	// ----------------------------------------
	// AxisSwitchPositionRegionInvalid (0)
	// AxisSwitchPositionRegionCritical (1)
	// AxisSwitchPositionRegionValid (2)
	// ----------------------------------------
	public class AxisSwitchPositionRegionT :  IntVar
	{
		/// <summary>
		/// No default value is written, so the starting value is left to IntVar.
		/// </summary>
		public AxisSwitchPositionRegionT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// AxisSwitchPositionRegionInvalid (0)
			enumEntries.Add( "AxisSwitchPositionRegionInvalid", 0 );
			// AxisSwitchPositionRegionCritical (1)
			enumEntries.Add( "AxisSwitchPositionRegionCritical", 1 );
			// AxisSwitchPositionRegionValid (2)
			enumEntries.Add( "AxisSwitchPositionRegionValid", 2 );
			EnumEntries = enumEntries;
		}
		
		public AxisSwitchPositionRegionT( AxisSwitchPositionRegionT source ): base( source )
		{
		}
		
		protected AxisSwitchPositionRegionT( AxisSwitchPositionRegionT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Declared with new, so this hides the base Value rather than overriding it. Code that
		/// holds the object as an IntVar gets the untyped base property.
		/// </summary>
		public new AxisSwitchPositionRegionEnum Value
		{
			get
			{
				// The cast does not check the number against the three entries.
				return (AxisSwitchPositionRegionEnum)base.Value;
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
