/*
 * Defines a saved integer editor variable for an operation mode whose entry list mixes positive
 * and negative numbers. Value casts the stored base integer to ModeOfOperationEnum, and IntValue
 * reads and writes it unchanged. The copy constructors pass everything to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// ModeOfOperationT
	// ----------------------------------------
	// None (0)
	// Position (1)
	// Velocity (3)
	// Torque (4)
	// Homing (6)
	// JoggingPositiveX (-3)
	// JoggingNegativeX (-4)
	// JoggingPositiveY (-5)
	// JoggingNegativeY (-6)
	// ----------------------------------------
	public class ModeOfOperationT :  IntVar
	{
		/// <summary>
		/// The numbers are not contiguous: 0, 1, 3, 4 and 6 are the ordinary modes, and -3 to -6
		/// are the four jogging directions. As a result, 2, 5, -1 and -2 have no entry.
		/// </summary>
		public ModeOfOperationT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// None (0)
			enumEntries.Add( "None", 0 );
			// Position (1)
			enumEntries.Add( "Position", 1 );
			// Velocity (3)
			enumEntries.Add( "Velocity", 3 );
			// Torque (4)
			enumEntries.Add( "Torque", 4 );
			// Homing (6)
			enumEntries.Add( "Homing", 6 );
			// JoggingPositiveX (-3)
			enumEntries.Add( "JoggingPositiveX", -3 );
			// JoggingNegativeX (-4)
			enumEntries.Add( "JoggingNegativeX", -4 );
			// JoggingPositiveY (-5)
			enumEntries.Add( "JoggingPositiveY", -5 );
			// JoggingNegativeY (-6)
			enumEntries.Add( "JoggingNegativeY", -6 );
			// No default follows, so the initial number is left to IntVar.
			EnumEntries = enumEntries;
		}
		
		public ModeOfOperationT( ModeOfOperationT source ): base( source )
		{
		}
		
		protected ModeOfOperationT( ModeOfOperationT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new ModeOfOperationEnum Value
		{
			get
			{
				// Negative stored values pass through the cast unchanged; for example, -4 is
				// returned as the enum value for that number.
				return (ModeOfOperationEnum)base.Value;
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
				// May return a negative number, such as -5 for JoggingPositiveY, so callers must
				// not assume a non-negative code.
				return (int)base.Value;
			}
			set
			{
				base.Value = value;
			}
		}
	}
}
