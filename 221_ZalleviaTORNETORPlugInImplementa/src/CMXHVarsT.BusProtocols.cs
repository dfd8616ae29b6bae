/*
 * Defines a saved integer editor variable whose entry list names eleven bus protocol codes. The
 * constructor fills that list, and the copy constructors defer entirely to IntVar. Value exposes
 * the stored integer as BusProtocolsEnum and IntValue exposes it as a raw int. Both read and write
 * the same base value.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// BusProtocolsT
	// ----------------------------------------
	// Enum_BusProtocols_Invalid (255)
	// Enum_BusProtocols_DIO (0)
	// Enum_BusProtocols_TORNETOR (1)
	// Enum_BusProtocols_Invalid2 (2)
	// Enum_BusProtocols_Web (3)
	// Enum_BusProtocols_CO (4)
	// Enum_BusProtocols_PB (5)
	// Enum_BusProtocols_PN (6)
	// Enum_BusProtocols_EC (7)
	// Enum_BusProtocols_EP (8)
	// Enum_BusProtocols_LK (9)
	// ----------------------------------------
	public class BusProtocolsT :  IntVar
	{
		/// <summary>
		/// Entries are not added in numeric order: Invalid at 255 comes first, then 0 to 9. Two
		/// entries, 255 and 2, carry Invalid names, so a valid protocol cannot be detected by
		/// testing for one single number.
		/// </summary>
		public BusProtocolsT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_BusProtocols_Invalid (255)
			enumEntries.Add( "Enum_BusProtocols_Invalid", 255 );
			// Enum_BusProtocols_DIO (0)
			enumEntries.Add( "Enum_BusProtocols_DIO", 0 );
			// Enum_BusProtocols_TORNETOR (1)
			enumEntries.Add( "Enum_BusProtocols_TORNETOR", 1 );
			// Enum_BusProtocols_Invalid2 (2)
			enumEntries.Add( "Enum_BusProtocols_Invalid2", 2 );
			// Enum_BusProtocols_Web (3)
			enumEntries.Add( "Enum_BusProtocols_Web", 3 );
			// Enum_BusProtocols_CO (4)
			enumEntries.Add( "Enum_BusProtocols_CO", 4 );
			// Enum_BusProtocols_PB (5)
			enumEntries.Add( "Enum_BusProtocols_PB", 5 );
			// Enum_BusProtocols_PN (6)
			enumEntries.Add( "Enum_BusProtocols_PN", 6 );
			// Enum_BusProtocols_EC (7)
			enumEntries.Add( "Enum_BusProtocols_EC", 7 );
			// Enum_BusProtocols_EP (8)
			enumEntries.Add( "Enum_BusProtocols_EP", 8 );
			// Enum_BusProtocols_LK (9)
			enumEntries.Add( "Enum_BusProtocols_LK", 9 );
			// The list is complete only after this assignment; no default value follows, so the
			// starting value is left to IntVar.
			EnumEntries = enumEntries;
		}
		
		public BusProtocolsT( BusProtocolsT source ): base( source )
		{
		}
		
		protected BusProtocolsT( BusProtocolsT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new BusProtocolsEnum Value
		{
			get
			{
				// The cast does no range check, so a stored number such as 42 still yields a
				// BusProtocolsEnum value that has no entry.
				return (BusProtocolsEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Gives direct integer access for callers that work with raw protocol codes instead of the
		/// enum type.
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
