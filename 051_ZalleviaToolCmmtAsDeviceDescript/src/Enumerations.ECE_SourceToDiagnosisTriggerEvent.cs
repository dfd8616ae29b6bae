/*
 * Builds fixed sets of named values as static objects. Each nested class creates a list, then an
 * EnumDefinition that receives that list, then one EnumEntry per value that receives both the list
 * and the definition before being appended to the list. The work happens in a static constructor,
 * which the runtime runs once per class before any of its static members is first read, so reading
 * one property such as IobEnableStatus.IOB_ENABLED builds the whole set. Every definition shown is
 * passed false, null and FileSourceEnum.FileSymbols, and only the number, the name and the 4-or-1
 * argument differ between classes.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using EnumDefinition = Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition;
    using EnumEntry = Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry;


    public static partial class Enumerations
    {
        public static partial class ECE_Source
        {
            /// <summary>
            /// The definition and every entry of ECE_Source get this same list. Being static
            /// readonly, it can be assigned only here or in the static constructor, but its
            /// contents still change through Add.
            /// </summary>
            private static readonly List<EnumEntry> _Entries;
        
            /// <summary>
            /// The steps must stay in this order. The list comes first because the definition takes
            /// it, and the definition is built before any entry because each entry takes it. Moving
            /// an entry above the definition would hand it a Definition that has not been assigned
            /// yet.
            /// </summary>
            static ECE_Source() 
            {
				_Entries = new List<EnumEntry>();
				Definition = new EnumDefinition(
					_Entries,
					1072,
					"ECE_Source",
					4,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				// Values here run 0, 1, 2 and are appended in that order, so each entry's value
				// equals its index in _Entries.
				ECE_EncoderPrimary = new EnumEntry(
					0,
					"ECE_EncoderPrimary",
					_Entries,
					Definition);
				// Each entry is added right after it is constructed. An entry that is created but
				// never added is still reachable through its property, yet absent from the list.
				_Entries.Add(ECE_EncoderPrimary);							
				
				ECE_EncoderSecondary = new EnumEntry(
					1,
					"ECE_EncoderSecondary",
					_Entries,
					Definition);
				_Entries.Add(ECE_EncoderSecondary);							
				
				ECE_PositionReference = new EnumEntry(
					2,
					"ECE_PositionReference",
					_Entries,
					Definition);
				_Entries.Add(ECE_PositionReference);							
				
			}
        }
    
        /// <summary>
        /// Same pattern with two values, 0 and 1, and the same 4 passed to the definition as for
        /// ECE_Source.
        /// </summary>
        public static class IobEnableStatus
        {
            public static EnumEntry IOB_DISABLED { get; }
            public static EnumEntry IOB_ENABLED { get; }
            
            /// <summary>
            /// Getter-only, so it is assigned once in the static constructor and cannot be replaced
            /// later; every entry below is tied to this one object.
            /// </summary>
            public static EnumDefinition Definition { get; }

            private static readonly List<EnumEntry> _Entries;
        
            /// <summary>
            /// The runtime runs this once, and before any caller can read IOB_DISABLED, IOB_ENABLED
            /// or Definition, so callers never see a half-built set.
            /// </summary>
            static IobEnableStatus() 
            {
				_Entries = new List<EnumEntry>();
				// The number passed here differs from ECE_Source's 1072; the numbers shown for the
				// classes in this file are all distinct.
				Definition = new EnumDefinition(
					_Entries,
					1074,
					"IobEnableStatus",
					4,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				IOB_DISABLED = new EnumEntry(
					0,
					"IOB_DISABLED",
					_Entries,
					Definition);
				_Entries.Add(IOB_DISABLED);							
				
				IOB_ENABLED = new EnumEntry(
					1,
					"IOB_ENABLED",
					_Entries,
					Definition);
				_Entries.Add(IOB_ENABLED);							
				
			}
        }
    
        /// <summary>
        /// Three values, 0 to 2, appended in ascending order, so the list index again equals the
        /// value.
        /// </summary>
        public static class ATUNMode
        {
            public static EnumEntry ATUN_ALGORITHM { get; }
            public static EnumEntry ATUN_TEST { get; }
            public static EnumEntry ATUN_ASSIGN { get; }
            
            public static EnumDefinition Definition { get; }

            private static readonly List<EnumEntry> _Entries;
        
            static ATUNMode() 
            {
				_Entries = new List<EnumEntry>();
				Definition = new EnumDefinition(
					_Entries,
					1075,
					"ATUNMode",
					4,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				ATUN_ALGORITHM = new EnumEntry(
					0,
					"ATUN_ALGORITHM",
					_Entries,
					Definition);
				_Entries.Add(ATUN_ALGORITHM);							
				
				ATUN_TEST = new EnumEntry(
					1,
					"ATUN_TEST",
					_Entries,
					Definition);
				_Entries.Add(ATUN_TEST);							
				
				ATUN_ASSIGN = new EnumEntry(
					2,
					"ATUN_ASSIGN",
					_Entries,
					Definition);
				_Entries.Add(ATUN_ASSIGN);							
				
			}
        }
    
        /// <summary>
        /// Unlike the classes above, this definition is passed 1 rather than 4, the same as
        /// DiagnosisLogStorageStatus below.
        /// </summary>
        public static class DiagnosisOptions
        {
            public static EnumEntry OPTION_NONE { get; }
            public static EnumEntry OPTION_SAVE_TO_LOG { get; }
            
            public static EnumDefinition Definition { get; }

            private static readonly List<EnumEntry> _Entries;
        
            static DiagnosisOptions() 
            {
				_Entries = new List<EnumEntry>();
				Definition = new EnumDefinition(
					_Entries,
					1076,
					"DiagnosisOptions",
					1,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				// Only two values, 0 and 1, following the same create-then-add pattern.
				OPTION_NONE = new EnumEntry(
					0,
					"OPTION_NONE",
					_Entries,
					Definition);
				_Entries.Add(OPTION_NONE);							
				
				OPTION_SAVE_TO_LOG = new EnumEntry(
					1,
					"OPTION_SAVE_TO_LOG",
					_Entries,
					Definition);
				_Entries.Add(OPTION_SAVE_TO_LOG);							
				
			}
        }
    
        /// <summary>
        /// Holds 24 entries whose values are grouped by tens rather than counted up. DSS_IDLE is 0
        /// alone, the clear steps take 10 to 15, the write steps 20 to 29 and the read steps 30 to
        /// 36, which leaves 1 to 9 and 16 to 19 unused. A value therefore cannot be used as an
        /// index into _Entries.
        /// </summary>
        public static class DiagnosisLogStorageStatus
        {
            public static EnumEntry DSS_IDLE { get; }
            public static EnumEntry DSS_CLEAR_REQUEST { get; }
            public static EnumEntry DSS_CLEAR_OPEN_FILE { get; }
            public static EnumEntry DSS_CLEAR_WRITE_HEADER { get; }
            public static EnumEntry DSS_CLEAR_CLOSE_FILE { get; }
            public static EnumEntry DSS_CLEAR_UPDATE_FILE_SIZE { get; }
            public static EnumEntry DSS_CLEAR_RESPONSE { get; }
            public static EnumEntry DSS_WRITE_REQUEST { get; }
            public static EnumEntry DSS_WRITE_OPEN_FILE { get; }
            public static EnumEntry DSS_WRITE_CONTAINERS { get; }
            public static EnumEntry DSS_WRITE_SET_FILE_POINTER_CONTAINER { get; }
            public static EnumEntry DSS_WRITE_CONTAINER { get; }
            public static EnumEntry DSS_WRITE_SET_FILE_POINTER_HEADER { get; }
            public static EnumEntry DSS_WRITE_HEADER { get; }
            public static EnumEntry DSS_WRITE_CLOSE_FILE { get; }
            public static EnumEntry DSS_WRITE_UPDATE_FILE_SIZE { get; }
            public static EnumEntry DSS_WRITE_RESPONSE { get; }
            public static EnumEntry DSS_READ_REQUEST { get; }
            public static EnumEntry DSS_READ_GET_FILE_SIZE { get; }
            public static EnumEntry DSS_READ_OPEN_FILE { get; }
            public static EnumEntry DSS_READ_SET_FILE_POINTER_CONTAINER { get; }
            public static EnumEntry DSS_READ_CONTAINER { get; }
            public static EnumEntry DSS_READ_CLOSE_FILE { get; }
            public static EnumEntry DSS_READ_RESPONSE { get; }
            
            public static EnumDefinition Definition { get; }

            private static readonly List<EnumEntry> _Entries;
        
            static DiagnosisLogStorageStatus() 
            {
				_Entries = new List<EnumEntry>();
				// The size is one byte, which holds the values below up to 36.
				Definition = new EnumDefinition(
					_Entries,
					1077,
					"DiagnosisLogStorageStatus",
					1,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				// The only entry below 10, and the first one appended.
				DSS_IDLE = new EnumEntry(
					0,
					"DSS_IDLE",
					_Entries,
					Definition);
				_Entries.Add(DSS_IDLE);							
				
				// The clear group starts at 10 and its six steps run up to 15 in the order they
				// are appended.
				DSS_CLEAR_REQUEST = new EnumEntry(
					10,
					"DSS_CLEAR_REQUEST",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_REQUEST);							
				
				DSS_CLEAR_OPEN_FILE = new EnumEntry(
					11,
					"DSS_CLEAR_OPEN_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_OPEN_FILE);							
				
				DSS_CLEAR_WRITE_HEADER = new EnumEntry(
					12,
					"DSS_CLEAR_WRITE_HEADER",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_WRITE_HEADER);							
				
				DSS_CLEAR_CLOSE_FILE = new EnumEntry(
					13,
					"DSS_CLEAR_CLOSE_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_CLOSE_FILE);							
				
				DSS_CLEAR_UPDATE_FILE_SIZE = new EnumEntry(
					14,
					"DSS_CLEAR_UPDATE_FILE_SIZE",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_UPDATE_FILE_SIZE);							
				
				DSS_CLEAR_RESPONSE = new EnumEntry(
					15,
					"DSS_CLEAR_RESPONSE",
					_Entries,
					Definition);
				_Entries.Add(DSS_CLEAR_RESPONSE);							
				
				// Example: this entry, value 20, lands at index 7 in _Entries, after DSS_IDLE and
				// the six clear entries. DSS_WRITE_CONTAINER, value 24, lands at index 11.
				DSS_WRITE_REQUEST = new EnumEntry(
					20,
					"DSS_WRITE_REQUEST",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_REQUEST);							
				
				DSS_WRITE_OPEN_FILE = new EnumEntry(
					21,
					"DSS_WRITE_OPEN_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_OPEN_FILE);							
				
				DSS_WRITE_CONTAINERS = new EnumEntry(
					22,
					"DSS_WRITE_CONTAINERS",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_CONTAINERS);							
				
				DSS_WRITE_SET_FILE_POINTER_CONTAINER = new EnumEntry(
					23,
					"DSS_WRITE_SET_FILE_POINTER_CONTAINER",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_SET_FILE_POINTER_CONTAINER);							
				
				DSS_WRITE_CONTAINER = new EnumEntry(
					24,
					"DSS_WRITE_CONTAINER",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_CONTAINER);							
				
				DSS_WRITE_SET_FILE_POINTER_HEADER = new EnumEntry(
					25,
					"DSS_WRITE_SET_FILE_POINTER_HEADER",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_SET_FILE_POINTER_HEADER);							
				
				DSS_WRITE_HEADER = new EnumEntry(
					26,
					"DSS_WRITE_HEADER",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_HEADER);							
				
				DSS_WRITE_CLOSE_FILE = new EnumEntry(
					27,
					"DSS_WRITE_CLOSE_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_CLOSE_FILE);							
				
				DSS_WRITE_UPDATE_FILE_SIZE = new EnumEntry(
					28,
					"DSS_WRITE_UPDATE_FILE_SIZE",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_UPDATE_FILE_SIZE);							
				
				DSS_WRITE_RESPONSE = new EnumEntry(
					29,
					"DSS_WRITE_RESPONSE",
					_Entries,
					Definition);
				_Entries.Add(DSS_WRITE_RESPONSE);							
				
				// The read group starts at 30, directly after the write group ends at 29, so
				// unlike the clear and write groups there is no gap between them.
				DSS_READ_REQUEST = new EnumEntry(
					30,
					"DSS_READ_REQUEST",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_REQUEST);							
				
				DSS_READ_GET_FILE_SIZE = new EnumEntry(
					31,
					"DSS_READ_GET_FILE_SIZE",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_GET_FILE_SIZE);							
				
				DSS_READ_OPEN_FILE = new EnumEntry(
					32,
					"DSS_READ_OPEN_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_OPEN_FILE);							
				
				DSS_READ_SET_FILE_POINTER_CONTAINER = new EnumEntry(
					33,
					"DSS_READ_SET_FILE_POINTER_CONTAINER",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_SET_FILE_POINTER_CONTAINER);							
				
				DSS_READ_CONTAINER = new EnumEntry(
					34,
					"DSS_READ_CONTAINER",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_CONTAINER);							
				
				DSS_READ_CLOSE_FILE = new EnumEntry(
					35,
					"DSS_READ_CLOSE_FILE",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_CLOSE_FILE);							
				
				// The highest value in this set is 36; the entries were appended in ascending
				// order, so it is also the last element of _Entries.
				DSS_READ_RESPONSE = new EnumEntry(
					36,
					"DSS_READ_RESPONSE",
					_Entries,
					Definition);
				_Entries.Add(DSS_READ_RESPONSE);							
				
			}
        }
    
        /// <summary>
        /// Eight codes with contiguous values 0 to 7, so each value equals its list index. INIT_OK
        /// is the only entry at 0, and every other value is an error code.
        /// </summary>
        public static class InitReturnCode
        {
            public static EnumEntry INIT_OK { get; }
            public static EnumEntry INIT_ERROR { get; }
            public static EnumEntry INIT_ERROR_GPIO_NOT_FOUND { get; }
            public static EnumEntry INIT_ERROR_PFG_PREFIX_INVALID { get; }
            public static EnumEntry INIT_ERROR_GCOM_ETHERCAT { get; }
            public static EnumEntry INIT_ERROR_GCOM_PROFINET { get; }
            public static EnumEntry INIT_ERROR_GCOM { get; }
            public static EnumEntry INIT_ERROR_GCOM_ETHERNETIP { get; }
            
            public static EnumDefinition Definition { get; }

            private static readonly List<EnumEntry> _Entries;
        
            static InitReturnCode() 
            {
				_Entries = new List<EnumEntry>();
				Definition = new EnumDefinition(
					_Entries,
					1078,
					"InitReturnCode",
					4,
					false,
					null,
					FileSourceEnum.FileSymbols);
							
				INIT_OK = new EnumEntry(
					0,
					"INIT_OK",
					_Entries,
					Definition);
				_Entries.Add(INIT_OK);							
				
				INIT_ERROR = new EnumEntry(
					1,
					"INIT_ERROR",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR);							
				
				INIT_ERROR_GPIO_NOT_FOUND = new EnumEntry(
					2,
					"INIT_ERROR_GPIO_NOT_FOUND",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_GPIO_NOT_FOUND);							
				
				INIT_ERROR_PFG_PREFIX_INVALID = new EnumEntry(
					3,
					"INIT_ERROR_PFG_PREFIX_INVALID",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_PFG_PREFIX_INVALID);							
				
				INIT_ERROR_GCOM_ETHERCAT = new EnumEntry(
					4,
					"INIT_ERROR_GCOM_ETHERCAT",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_GCOM_ETHERCAT);							
				
				INIT_ERROR_GCOM_PROFINET = new EnumEntry(
					5,
					"INIT_ERROR_GCOM_PROFINET",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_GCOM_PROFINET);							
				
				// The values are literals and not positions, so reordering these blocks would
				// change the list order but not any entry's value. Here 6 sits between the
				// PROFINET entry at 5 and the ETHERNETIP entry at 7.
				INIT_ERROR_GCOM = new EnumEntry(
					6,
					"INIT_ERROR_GCOM",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_GCOM);							
				
				INIT_ERROR_GCOM_ETHERNETIP = new EnumEntry(
					7,
					"INIT_ERROR_GCOM_ETHERNETIP",
					_Entries,
					Definition);
				_Entries.Add(INIT_ERROR_GCOM_ETHERNETIP);							
				
			}
        }
    
        public static partial class DiagnosisTriggerEvent
        {
            /// <summary>
            /// These are getter-only static properties, which the language lets only a static
            /// constructor or a property initializer of DiagnosisTriggerEvent assign.
            /// </summary>
            public static EnumEntry TRIGGER_EVENT { get; }
            public static EnumEntry RESOLVE_EVENT { get; }
            
        }
    }
}
