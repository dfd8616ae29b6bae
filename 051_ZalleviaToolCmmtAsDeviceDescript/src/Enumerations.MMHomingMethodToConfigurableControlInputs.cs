// The enum definitions of the CMMT_AS device description for RTE.

using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription {

	/// <summary>	Enumeration definitions of the CMMT device description. </summary>
	public static partial class Enumerations {
		
		/// <summary>	Definitions of enumerations, which are handled by the device description. </summary>
		public static partial class MMHomingMethod
		{
			public static EnumEntry MM_HOMINGMETHOD_MINUS_2		{ get; }
			public static EnumEntry MM_HOMINGMETHOD_MINUS_1		{ get; }
			public static EnumEntry MM_HOMINGMETHOD_DEFAULT		{ get; }
			public static EnumEntry MM_HOMINGMETHOD_1			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_2			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_7			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_11			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_17			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_18			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_23			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_27			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_33			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_34			{ get; }
			public static EnumEntry MM_HOMINGMETHOD_37			{ get; }

			public static EnumDefinition Definition { get; }

			static MMHomingMethod()
			{
				var entries = new List<EnumEntry>();
				// Definition is created before any Add call because Add hands Definition to each
				// EnumEntry, and until this assignment the property still holds null. The list is
				// passed while empty, and the later Add calls append to that same list object.
				Definition = new EnumDefinition (entries, 1035, "MMHomingMethod", 4, true, null, default(FileSourceEnum));

				// Add builds one entry from its value and name, ties it to both the shared list
				// and Definition, appends it, and returns it so each line below both registers an
				// entry and stores it in its property. The order of the calls sets the order of
				// the list.
				EnumEntry Add(int value, string name)
				{
					var entry = new EnumEntry (value, name, entries, Definition);
					entries.Add(entry);
					return entry;
				}

				// Values are added in ascending order from -27 to 37, so the list stays sorted by
				// value. Each name spells out its value, with MINUS for a negative value and
				// DEFAULT for 0; for example, -2 becomes MM_HOMINGMETHOD_MINUS_2.
				MM_HOMINGMETHOD_MINUS_27	= Add(-27, "MM_HOMINGMETHOD_MINUS_27");
				MM_HOMINGMETHOD_MINUS_23	= Add(-23, "MM_HOMINGMETHOD_MINUS_23");
				MM_HOMINGMETHOD_MINUS_18	= Add(-18, "MM_HOMINGMETHOD_MINUS_18");
				MM_HOMINGMETHOD_MINUS_17	= Add(-17, "MM_HOMINGMETHOD_MINUS_17");
				MM_HOMINGMETHOD_MINUS_2		= Add(-2 , "MM_HOMINGMETHOD_MINUS_2" );
				MM_HOMINGMETHOD_MINUS_1		= Add(-1 , "MM_HOMINGMETHOD_MINUS_1" );
				MM_HOMINGMETHOD_DEFAULT		= Add( 0 , "MM_HOMINGMETHOD_DEFAULT" );
				MM_HOMINGMETHOD_1			= Add( 1 , "MM_HOMINGMETHOD_1"		 );
				MM_HOMINGMETHOD_2			= Add( 2 , "MM_HOMINGMETHOD_2"		 );
				MM_HOMINGMETHOD_7			= Add( 7 , "MM_HOMINGMETHOD_7"		 );
				MM_HOMINGMETHOD_11			= Add(11 , "MM_HOMINGMETHOD_11"		 );
				MM_HOMINGMETHOD_17			= Add(17 , "MM_HOMINGMETHOD_17"		 );
				MM_HOMINGMETHOD_18			= Add(18 , "MM_HOMINGMETHOD_18"		 );
				MM_HOMINGMETHOD_23			= Add(23 , "MM_HOMINGMETHOD_23"		 );
				MM_HOMINGMETHOD_27			= Add(27 , "MM_HOMINGMETHOD_27"		 );
				MM_HOMINGMETHOD_33			= Add(33 , "MM_HOMINGMETHOD_33"		 );
				MM_HOMINGMETHOD_34			= Add(34 , "MM_HOMINGMETHOD_34"		 );
				MM_HOMINGMETHOD_37			= Add(37 , "MM_HOMINGMETHOD_37"		 );
			}
		}
		
		/// <summary>	Definitions of enumerations, which are handled by the device description. </summary>
		public static class RteSyncMode
		{
			/// <summary>
			/// Each getter-only property is assigned once in the static constructor below and then
			/// holds the entry whose value matches its name.
			/// </summary>
			public static EnumEntry RTE_SYNC_MODE_FREE_RUN	{ get; }
			public static EnumEntry RTE_SYNC_MODE_PD_EVENT	{ get; }
			public static EnumEntry RTE_SYNC_MODE_SYNC_EVENT{ get; }

			public static EnumDefinition Definition { get; }

			/// <summary>
			/// This uses the same build pattern as MMHomingMethod: the definition first, then one
			/// Add call per entry.
			/// </summary>
			static RteSyncMode()
			{
				var entries = new List<EnumEntry>();
				// As in MMHomingMethod, Definition must exist before the first Add, or every entry
				// would receive null as its definition.
				Definition = new EnumDefinition (entries, 1039, "RteSyncMode", 2, false, null, default(FileSourceEnum));

				EnumEntry Add(int value, string name)
				{
					var entry = new EnumEntry (value, name, entries, Definition);
					entries.Add(entry);
					return entry;
				}

				// The values run 0, 1, 2 without a gap, so each entry's value equals its index in
				// the list.
				RTE_SYNC_MODE_FREE_RUN		= Add(0, "RTE_SYNC_MODE_FREE_RUN"	);
				RTE_SYNC_MODE_PD_EVENT		= Add(1, "RTE_SYNC_MODE_PD_EVENT"	);
				RTE_SYNC_MODE_SYNC_EVENT	= Add(2, "RTE_SYNC_MODE_SYNC_EVENT"	);
			}
		}
		
		/// <summary>	Definitions of enumerations, which are handled by the XML interpreter. </summary>
		public static class InputFunctionId
		{
			public static EnumEntry IN_NOT_INITIALIZED	{ get; }
			public static EnumEntry IN_NO_FUNCTION		{ get; }
			public static EnumEntry IN_BREAK_OPEN_BOTH	{ get; }
			public static EnumEntry IN_BREAK_OPEN_1		{ get; }
			public static EnumEntry IN_BREAK_OPEN_2		{ get; }
			public static EnumEntry IN_POS_CAPTURE_0	{ get; }
			public static EnumEntry IN_POS_CAPTURE_1	{ get; }
			public static EnumEntry IN_LIMIT_NEGATIVE	{ get; }
			public static EnumEntry IN_LIMIT_POSITIVE	{ get; }
			public static EnumEntry IN_REF_SWITCH		{ get; }
			public static EnumEntry IN_RECORD_TABLE_0	{ get; }
			public static EnumEntry IN_RECORD_TABLE_1	{ get; }
			public static EnumEntry IN_DRIVE_ENABLE		{ get; }
			public static EnumEntry IN_ERROR_QUIT		{ get; }

			public static EnumDefinition Definition { get; }

			/// <summary>
			/// The static constructor runs once, before the first access to any member of this
			/// class, so every property below is set before it can be read.
			/// </summary>
			static InputFunctionId()
			{
				var entries = new List<EnumEntry>();
				Definition = new EnumDefinition (entries, 1040, "InputFunctionId", 4, false, null, default(FileSourceEnum));

				EnumEntry Add(int value, string name)
				{
					var entry = new EnumEntry (value, name, entries, Definition);
					entries.Add(entry);
					return entry;
				}

				// Values ascend but skip 5, so from IN_POS_CAPTURE_0 on, an entry's index is one
				// less than its value. For example, IN_POS_CAPTURE_0 has value 6 at index 5, and
				// IN_ERROR_QUIT has value 14 at index 13.
				IN_NOT_INITIALIZED	= Add( 0 , "IN_NOT_INITIALIZED"	);
				IN_NO_FUNCTION		= Add( 1 , "IN_NO_FUNCTION"		);
				IN_BREAK_OPEN_BOTH	= Add( 2 , "IN_BREAK_OPEN_BOTH"	);
				IN_BREAK_OPEN_1		= Add( 3 , "IN_BREAK_OPEN_1"	);
				IN_BREAK_OPEN_2		= Add( 4 , "IN_BREAK_OPEN_2"	);
				IN_POS_CAPTURE_0	= Add( 6 , "IN_POS_CAPTURE_0"	);
				IN_POS_CAPTURE_1	= Add( 7 , "IN_POS_CAPTURE_1"	);
				IN_LIMIT_NEGATIVE	= Add( 8 , "IN_LIMIT_NEGATIVE"	);
				IN_LIMIT_POSITIVE	= Add( 9 , "IN_LIMIT_POSITIVE"	);
				IN_REF_SWITCH		= Add(10 , "IN_REF_SWITCH"		);
				IN_RECORD_TABLE_0	= Add(11 , "IN_RECORD_TABLE_0"	);
				IN_RECORD_TABLE_1	= Add(12 , "IN_RECORD_TABLE_1"	);
				IN_DRIVE_ENABLE		= Add(13 , "IN_DRIVE_ENABLE"	);
				IN_ERROR_QUIT		= Add(14 , "IN_ERROR_QUIT"		);
			}
		}
		
		/// <summary>	Definitions of enumerations, which are handled by the XML interpreter. </summary>
		public static partial class ConfigurableControlInputs
		{
			/// <summary>
			/// These getter-only static properties can be assigned only by a static constructor or
			/// an initializer of this partial class.
			/// </summary>
			public static EnumEntry X1A_13				{ get; }
			public static EnumEntry X1A_14				{ get; }
			public static EnumEntry X1A_18				{ get; }
			public static EnumEntry X1C_06				{ get; }
			public static EnumEntry X1C_07				{ get; }
			public static EnumEntry ST_X1A_07			{ get; }
			public static EnumEntry ST_X1A_08			{ get; }
			public static EnumEntry ST_X1C_02			{ get; }
			public static EnumEntry X1A_03				{ get; }
			public static EnumEntry X1A_04				{ get; }
			public static EnumEntry X1C_01				{ get; }
			public static EnumEntry X1C_02				{ get; }
			public static EnumEntry X1C_03				{ get; }
			public static EnumEntry ST_X1A_06			{ get; }
			public static EnumEntry ST_X1A_06_inverted	{ get; }
			public static EnumEntry X1_05				{ get; }
			public static EnumEntry X1_06				{ get; }

			/// <summary>
			/// Definition is getter-only like the entry properties, so it can be set only during
			/// this class's static initialization.
			/// </summary>
			public static EnumDefinition Definition { get; }
		}
	}
}
