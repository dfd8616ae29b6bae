/*
 * Defines a saved integer editor variable choosing whether a new trace curve overwrites (0) or is
 * added (1). Value and IntValue are typed and raw views of one base integer, and the copy
 * constructors pass straight to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceCurveModesT
	// ----------------------------------------
	// Enum_TraceCurveModes_Overwrite (0)
	// Enum_TraceCurveModes_Add (1)
	// ----------------------------------------
	public class TraceCurveModesT :  IntVar
	{
		/// <summary>
		/// Two contiguous entries from 0; no default is written, so the starting number is left to
		/// IntVar.
		/// </summary>
		public TraceCurveModesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceCurveModes_Overwrite (0)
			enumEntries.Add( "Enum_TraceCurveModes_Overwrite", 0 );
			// Enum_TraceCurveModes_Add (1)
			enumEntries.Add( "Enum_TraceCurveModes_Add", 1 );
			EnumEntries = enumEntries;
		}
		
		public TraceCurveModesT( TraceCurveModesT source ): base( source )
		{
		}
		
		protected TraceCurveModesT( TraceCurveModesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new TraceCurveModesEnum Value
		{
			get
			{
				// Any stored integer casts to TraceCurveModesEnum, listed or not.
				return (TraceCurveModesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Writes the mode number without going through the enum type.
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
