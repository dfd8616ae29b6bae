/*
 * Defines a saved integer editor variable selecting a record type. Inactive is 0 and the three
 * positioning types are 16 to 18. Value and IntValue both map onto the one base integer, and the
 * copy constructors defer to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// RecordTypesT
	/// <summary>
	/// Edit the type of record.
	/// </summary>
	// ----------------------------------------
	// Enum_RecordTypes_Inactive (0)
	// Enum_RecordTypes_PosAbsolute (16)
	// Enum_RecordTypes_PosRelativeN (17)
	// Enum_RecordTypes_PosRelativeA (18)
	// ----------------------------------------
	public class RecordTypesT :  IntVar
	{
		/// <summary>
		/// The numbers jump from 0 to 16, so 1 to 15 have no entry. PosAbsolute, PosRelativeN and
		/// PosRelativeA are consecutive at 16, 17 and 18.
		/// </summary>
		public RecordTypesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_RecordTypes_Inactive (0)
			enumEntries.Add( "Enum_RecordTypes_Inactive", 0 );
			// Enum_RecordTypes_PosAbsolute (16)
			enumEntries.Add( "Enum_RecordTypes_PosAbsolute", 16 );
			// Enum_RecordTypes_PosRelativeN (17)
			enumEntries.Add( "Enum_RecordTypes_PosRelativeN", 17 );
			// Enum_RecordTypes_PosRelativeA (18)
			enumEntries.Add( "Enum_RecordTypes_PosRelativeA", 18 );
			// No default is written afterwards, so the initial number comes from IntVar.
			EnumEntries = enumEntries;
		}
		
		public RecordTypesT( RecordTypesT source ): base( source )
		{
		}
		
		protected RecordTypesT( RecordTypesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new RecordTypesEnum Value
		{
			get
			{
				// A stored number in the gap, such as 5, still casts to a RecordTypesEnum value
				// because the cast does not check the entries.
				return (RecordTypesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Gives raw integer access; writing 17 here is the same as storing the entry named
		/// PosRelativeN.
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
