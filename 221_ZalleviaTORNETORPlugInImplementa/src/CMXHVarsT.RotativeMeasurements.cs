/*
 * Defines a saved integer editor variable choosing how rotary positions are shown, revolutions at
 * 2 or degrees at 3. The name-based constructor writes revolutions as the default, and the copy
 * constructors leave value handling to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// RotativeMeasurementsT
	/// <summary>
	/// Display positions in angular degrees when "rotary technology" is selected.
	/// </summary>
	// ----------------------------------------
	// Enum_RotativeMeasurements_Revolutions (2)
	// Enum_RotativeMeasurements_Degree (3)
	// ----------------------------------------
	public class RotativeMeasurementsT :  IntVar
	{
		/// <summary>
		/// The list has no entry at 0; the only valid numbers are 2 and 3.
		/// </summary>
		public RotativeMeasurementsT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_RotativeMeasurements_Revolutions (2)
			enumEntries.Add( "Enum_RotativeMeasurements_Revolutions", 2 );
			// Enum_RotativeMeasurements_Degree (3)
			enumEntries.Add( "Enum_RotativeMeasurements_Degree", 3 );
			// The default "2" is written after the entry list is in place; Revolutions is used as
			// the starting value because 0 has no entry.
			EnumEntries = enumEntries;
			// Default value 'Enum_RotativeMeasurements_Revolutions'
			SetValue( "2", null );
		}
		
		public RotativeMeasurementsT( RotativeMeasurementsT source ): base( source )
		{
		}
		
		protected RotativeMeasurementsT( RotativeMeasurementsT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new RotativeMeasurementsEnum Value
		{
			get
			{
				// Casts without checking, so a stored 0 or 4 yields an enum value with no matching
				// entry.
				return (RotativeMeasurementsEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Writes the number directly; only 2 and 3 correspond to listed entries.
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
