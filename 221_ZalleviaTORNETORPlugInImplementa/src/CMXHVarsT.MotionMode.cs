/*
 * Defines a saved integer editor variable offering six motion modes numbered 0 to 5. The
 * constructor adds the entries, the copy constructors defer to IntVar, and Value and IntValue give
 * typed and raw access to one stored integer.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// MotionModeT
	// ----------------------------------------
	// None (0)
	// Homing (1)
	// Positioning (2)
	// DemoSequence (3)
	// Jogging (4)
	// MovingManual (5)
	// ----------------------------------------
	public class MotionModeT :  IntVar
	{
		/// <summary>
		/// The entries run contiguously from None at 0 to MovingManual at 5, so any integer outside
		/// 0 to 5 has no name.
		/// </summary>
		public MotionModeT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// None (0)
			enumEntries.Add( "None", 0 );
			// Homing (1)
			enumEntries.Add( "Homing", 1 );
			// Positioning (2)
			enumEntries.Add( "Positioning", 2 );
			// DemoSequence (3)
			enumEntries.Add( "DemoSequence", 3 );
			// Jogging (4)
			enumEntries.Add( "Jogging", 4 );
			// MovingManual (5)
			enumEntries.Add( "MovingManual", 5 );
			EnumEntries = enumEntries;
		}
		
		public MotionModeT( MotionModeT source ): base( source )
		{
		}
		
		protected MotionModeT( MotionModeT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Hides the base Value with new, so this typed view is reached only through a MotionModeT
		/// reference.
		/// </summary>
		public new MotionModeEnum Value
		{
			get
			{
				// The cast accepts any stored integer without checking it against the six entries.
				return (MotionModeEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Reads and writes the same base value as Value, without going through the enum type.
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
