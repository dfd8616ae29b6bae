using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// FlyingMeasureModeT
	/// <summary>
	/// Selects how the parameter setting program shall proceed in case flying measurement while the motor is still powered on.
	/// </summary>
	// ----------------------------------------
	// Enum_FlyingMeasureMode_Deactivated (0)
	// Enum_FlyingMeasureMode_AfterReadOut (1)
	// Enum_FlyingMeasureMode_Immediately (2)
	// ----------------------------------------
	public class FlyingMeasureModeT :  IntVar
	{
		/// <summary>
		/// Deactivated (0), AfterReadOut (1) and Immediately (2) are numbered without gaps; no
		/// default is set here.
		/// </summary>
		public FlyingMeasureModeT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_FlyingMeasureMode_Deactivated (0)
			enumEntries.Add( "Enum_FlyingMeasureMode_Deactivated", 0 );
			// Enum_FlyingMeasureMode_AfterReadOut (1)
			enumEntries.Add( "Enum_FlyingMeasureMode_AfterReadOut", 1 );
			// Enum_FlyingMeasureMode_Immediately (2)
			enumEntries.Add( "Enum_FlyingMeasureMode_Immediately", 2 );
			// The entry list must be in place before the editor can show these names for the
			// stored numbers.
			EnumEntries = enumEntries;
		}
		
		public FlyingMeasureModeT( FlyingMeasureModeT source ): base( source )
		{
		}
		
		protected FlyingMeasureModeT( FlyingMeasureModeT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new FlyingMeasureModeEnum Value
		{
			get
			{
				// The cast is unchecked; an unlisted value comes back as an undefined
				// FlyingMeasureModeEnum.
				return (FlyingMeasureModeEnum)base.Value;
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
