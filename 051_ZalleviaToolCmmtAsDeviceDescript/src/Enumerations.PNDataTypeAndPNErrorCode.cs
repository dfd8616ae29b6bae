/*
 * Builds fixed lookup tables of named, numbered enumeration entries for device descriptions,
 * grouped as PNDataType and PNErrorCode inside the Enumerations container. For PNDataType, the
 * static constructor runs once, on first use of the type. It makes one shared list and creates the
 * EnumDefinition around that list. It then creates each EnumEntry with its code and name, hands it
 * the same list and definition, and appends it, so every entry is linked back to its definition
 * and its sibling entries. PNErrorCode exposes the same shape of read-only entry properties plus a
 * Definition.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class PNDataType
        {
            /// <summary>
            /// Getter-only static auto-properties can be assigned only inside the static
            /// constructor. After type initialization each one keeps the same EnumEntry instance,
            /// so callers can compare entries by reference.
            /// </summary>
            public static EnumEntry PNDataType_UINT32 { get; }
            public static EnumEntry PNDataType_FLOAT32 { get; }
            public static EnumEntry PNDataType_VISIBLESTRING { get; }
            public static EnumEntry PNDataType_OCTETSTRING { get; }
            public static EnumEntry PNDataType_INT64 { get; }
            public static EnumEntry PNDataType_UINT64 { get; }
            public static EnumEntry PNDataType_FLOAT64 { get; }
            public static EnumEntry PNDataType_ZERO { get; }
            public static EnumEntry PNDataType_BYTE { get; }
            public static EnumEntry PNDataType_WORD { get; }
            public static EnumEntry PNDataType_DOUBLEWORD { get; }
            public static EnumEntry PNDataType_ERROR { get; }
            public static EnumEntry PNDataType_N2 { get; }
            public static EnumEntry PNDataType_N4 { get; }
            public static EnumEntry PNDataType_V2 { get; }
            public static EnumEntry PNDataType_L2 { get; }
            public static EnumEntry PNDataType_R2 { get; }
            public static EnumEntry PNDataType_T2 { get; }
            public static EnumEntry PNDataType_T4 { get; }
            public static EnumEntry PNDataType_D2 { get; }
            public static EnumEntry PNDataType_E2 { get; }
            public static EnumEntry PNDataType_C4 { get; }
            public static EnumEntry PNDataType_X2 { get; }
            public static EnumEntry PNDataType_X4 { get; }

            /// <summary>
            /// Descriptor shared by the PNDataType entries; it is set first in the static
            /// constructor so that each entry created afterwards receives a non-null definition.
            /// </summary>
            public static EnumDefinition Definition { get; }
            /// <summary>
            /// Initializes static members of the <see cref="PNDataType"/> class.
            /// </summary>
            static PNDataType()
            {
                // The definition and each entry receive this one list instance, and it is filled
                // only after they are constructed. Anything reading it through those objects
                // therefore sees the entries added later in this constructor, in insertion order.
                var entries = new List<EnumEntry>();
                // Must stay before any EnumEntry construction, because each entry takes Definition
                // as an argument; moving this line down would hand the earlier entries a null
                // definition. The arguments after the name are passed through unchanged, and the
                // last one marks the source as XML.
                Definition = new EnumDefinition(entries, 0x00000447,
                "PNDataType", 1,
                false, null, FileSourceEnum.XML);
                // Each entry follows the same two steps: construct it with code, name, shared list
                // and definition, then append it to the list. Skipping the Add leaves the property
                // set but the entry missing from the list, and adding it twice would list it
                // twice.
                PNDataType_BOOLEAN = new EnumEntry(0x00000001, "PNDataType_BOOLEAN", entries, Definition);
                entries.Add(PNDataType_BOOLEAN);
                PNDataType_INT08 = new EnumEntry(0x00000002, "PNDataType_INT08", entries, Definition);
                entries.Add(PNDataType_INT08);
                // Both steps for this entry sit on one line, with the same effect as the two-line
                // form used for the other entries.
                PNDataType_INT16 = new EnumEntry(0x00000003, "PNDataType_INT16", entries, Definition); entries.Add(PNDataType_INT16);
                PNDataType_INT32 = new EnumEntry(0x00000004, "PNDataType_INT32", entries, Definition);
                entries.Add(PNDataType_INT32);
                PNDataType_UINT08 = new EnumEntry(0x00000005, "PNDataType_UINT08", entries, Definition);
                entries.Add(PNDataType_UINT08);
                PNDataType_UINT16 = new EnumEntry(0x00000006, "PNDataType_UINT16", entries, Definition);
                entries.Add(PNDataType_UINT16);
                PNDataType_UINT32 = new EnumEntry(0x00000007, "PNDataType_UINT32", entries, Definition);
                entries.Add(PNDataType_UINT32);
                PNDataType_FLOAT32 = new EnumEntry(0x00000008, "PNDataType_FLOAT32", entries, Definition);
                entries.Add(PNDataType_FLOAT32);
                PNDataType_VISIBLESTRING = new EnumEntry(0x00000009, "PNDataType_VISIBLESTRING", entries, Definition);
                entries.Add(PNDataType_VISIBLESTRING);
                PNDataType_OCTETSTRING = new EnumEntry(0x0000000A, "PNDataType_OCTETSTRING", entries, Definition);
                entries.Add(PNDataType_OCTETSTRING);
                // Codes are not contiguous: they run from 0x01 to 0x0A, jump to 0x37 through 0x44,
                // and later to 0x71 through 0x7C. Code that maps a raw number to an entry has to
                // match on the code value rather than use it as a list index; for example, code
                // 0x37 sits at zero-based list position 10, not 0x37.
                PNDataType_INT64 = new EnumEntry(0x00000037, "PNDataType_INT64", entries, Definition);
                entries.Add(PNDataType_INT64);
                PNDataType_UINT64 = new EnumEntry(0x00000038, "PNDataType_UINT64", entries, Definition);
                entries.Add(PNDataType_UINT64);
                PNDataType_FLOAT64 = new EnumEntry(0x00000039, "PNDataType_FLOAT64", entries, Definition);
                entries.Add(PNDataType_FLOAT64);
                PNDataType_ZERO = new EnumEntry(0x00000040, "PNDataType_ZERO", entries, Definition);
                entries.Add(PNDataType_ZERO);
                PNDataType_BYTE = new EnumEntry(0x00000041, "PNDataType_BYTE", entries, Definition);
                entries.Add(PNDataType_BYTE);
                PNDataType_WORD = new EnumEntry(0x00000042, "PNDataType_WORD", entries, Definition);
                entries.Add(PNDataType_WORD);
                PNDataType_DOUBLEWORD = new EnumEntry(0x00000043, "PNDataType_DOUBLEWORD", entries, Definition);
                entries.Add(PNDataType_DOUBLEWORD);
                PNDataType_ERROR = new EnumEntry(0x00000044, "PNDataType_ERROR", entries, Definition);
                entries.Add(PNDataType_ERROR);
                // Start of the third code block at 0x71. The name string and the property are set
                // separately here, and nothing in this constructor checks that they agree, so each
                // code, name and property must stay paired when editing.
                PNDataType_N2 = new EnumEntry(0x00000071, "PNDataType_N2", entries, Definition);
                entries.Add(PNDataType_N2);
                PNDataType_N4 = new EnumEntry(0x00000072, "PNDataType_N4", entries, Definition);
                entries.Add(PNDataType_N4);
                PNDataType_V2 = new EnumEntry(0x00000073, "PNDataType_V2", entries, Definition);
                entries.Add(PNDataType_V2);
                PNDataType_L2 = new EnumEntry(0x00000074, "PNDataType_L2", entries, Definition);
                entries.Add(PNDataType_L2);
                PNDataType_R2 = new EnumEntry(0x00000075, "PNDataType_R2", entries, Definition);
                entries.Add(PNDataType_R2);
                PNDataType_T2 = new EnumEntry(0x00000076, "PNDataType_T2", entries, Definition);
                entries.Add(PNDataType_T2);
                PNDataType_T4 = new EnumEntry(0x00000077, "PNDataType_T4", entries, Definition);
                entries.Add(PNDataType_T4);
                PNDataType_D2 = new EnumEntry(0x00000078, "PNDataType_D2", entries, Definition);
                entries.Add(PNDataType_D2);
                PNDataType_E2 = new EnumEntry(0x00000079, "PNDataType_E2", entries, Definition);
                entries.Add(PNDataType_E2);
                PNDataType_C4 = new EnumEntry(0x0000007A, "PNDataType_C4", entries, Definition);
                entries.Add(PNDataType_C4);
                PNDataType_X2 = new EnumEntry(0x0000007B, "PNDataType_X2", entries, Definition);
                entries.Add(PNDataType_X2);
                // Last entry added. When the constructor returns, the list holds the entries in
                // the order of these Add calls, which is ascending by code from 0x01 to 0x7C.
                PNDataType_X4 = new EnumEntry(0x0000007C, "PNDataType_X4", entries, Definition);
                entries.Add(PNDataType_X4);
            }
        }
        public static partial class PNErrorCode
        {
            /// <summary>
            /// Same getter-only pattern as PNDataType: these entries can be assigned only during
            /// PNErrorCode's type initialization, never by callers.
            /// </summary>
            public static EnumEntry PNErrorCode_ImpermissibleParameterNumber { get; }
            public static EnumEntry PNErrorCode_ReadOnlyParameter { get; }
            public static EnumEntry PNErrorCode_ValueOutOfRange { get; }
            public static EnumEntry PNErrorCode_FaultSubindex { get; }
            public static EnumEntry PNErrorCode_NoArray { get; }
            public static EnumEntry PNErrorCode_IncorrectDataType { get; }
            public static EnumEntry PNErrorCode_SettingNotPermitted { get; }
            public static EnumEntry PNErrorCode_DescriptionReadOnly { get; }
            public static EnumEntry PNErrorCode_DescriptionNotAvailable { get; }
            public static EnumEntry PNErrorCode_NoOperationPriority { get; }
            public static EnumEntry PNErrorCode_TextNotAvailable { get; }
            public static EnumEntry PNErrorCode_AccessTemporarilyNotAvailable { get; }
            public static EnumEntry PNErrorCode_ValueImpermissible { get; }
            public static EnumEntry PNErrorCode_ResponseTooLong { get; }
            public static EnumEntry PNErrorCode_ParamAdressImpermissible { get; }
            public static EnumEntry PNErrorCode_IllegalFormat { get; }
            public static EnumEntry PNErrorCode_ValueCountNotConsitent { get; }
            public static EnumEntry PNErrorCode_AxisNotExist { get; }
            public static EnumEntry PNErrorCode_TextReadOnly { get; }
            public static EnumEntry PNErrorCode_ServiceNotSupported { get; }
            public static EnumEntry PNErrorCode_TooMuchParameter { get; }
            public static EnumEntry PNErrorCode_MultiParameterNotSupported { get; }
            public static EnumEntry PNErrorCode_SUCCESS { get; }

            /// <summary>
            /// Descriptor for the PNErrorCode entries, read-only to callers in the same way as the
            /// PNDataType one.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
