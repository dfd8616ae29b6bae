/*
 * Defines the table of parameter-access error codes as read-only static entries, plus a definition
 * that groups them. The static constructor fills every one of the 23 properties exactly once,
 * before any static member of PDErrorCode is first read. Because they are get-only
 * auto-properties, nothing can reassign them afterwards. Each entry is built from its numeric
 * code, a name string identical to its property name, the shared list and the definition, and is
 * then appended, so the list ends in ascending code order. Error codes lie between 0 and 35 with
 * gaps, while success uses the separate code 1000.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Contains Enums
    /// </summary>
    public static partial class Enumerations
    {
        /// <summary>
        /// PDErrorCode Enum
        /// </summary>
        public static class PDErrorCode
        {
            #region Properties (Enum Entries)

            /// <summary>
            /// PDErrorCode_ImpermissibleParameterNumber property
            /// </summary>
            public static EnumEntry PDErrorCode_ImpermissibleParameterNumber { get; }
            /// <summary>
            /// PDErrorCode_ReadOnlyParameter property
            /// </summary>
            public static EnumEntry PDErrorCode_ReadOnlyParameter { get; }
            /// <summary>
            /// PDErrorCode_ValueOutOfRange property
            /// </summary>
            public static EnumEntry PDErrorCode_ValueOutOfRange { get; }
            /// <summary>
            /// PDErrorCode_FaultSubindex property
            /// </summary>
            public static EnumEntry PDErrorCode_FaultSubindex { get; }
            /// <summary>
            /// PDErrorCode_NoArray property
            /// </summary>
            public static EnumEntry PDErrorCode_NoArray { get; }
            /// <summary>
            /// PDErrorCode_IncorrectDataType property
            /// </summary>
            public static EnumEntry PDErrorCode_IncorrectDataType { get; }
            /// <summary>
            /// PDErrorCode_SettingNotPermitted property
            /// </summary>
            public static EnumEntry PDErrorCode_SettingNotPermitted { get; }
            /// <summary>
            /// PDErrorCode_DescriptionReadOnly property
            /// </summary>
            public static EnumEntry PDErrorCode_DescriptionReadOnly { get; }
            /// <summary>
            /// PDErrorCode_DescriptionNotAvailable property
            /// </summary>
            public static EnumEntry PDErrorCode_DescriptionNotAvailable { get; }
            /// <summary>
            /// PDErrorCode_NoOperationPriority property
            /// </summary>
            public static EnumEntry PDErrorCode_NoOperationPriority { get; }
            /// <summary>
            /// PDErrorCode_TextNotAvailable property
            /// </summary>
            public static EnumEntry PDErrorCode_TextNotAvailable { get; }
            /// <summary>
            /// PDErrorCode_AccessTemporarilyNotAvailable property
            /// </summary>
            public static EnumEntry PDErrorCode_AccessTemporarilyNotAvailable { get; }
            /// <summary>
            /// PDErrorCode_ValueImpermissible property
            /// </summary>
            public static EnumEntry PDErrorCode_ValueImpermissible { get; }
            /// <summary>
            /// PDErrorCode_ResponseTooLong property
            /// </summary>
            public static EnumEntry PDErrorCode_ResponseTooLong { get; }
            /// <summary>
            /// PDErrorCode_ParamAdressImpermissible property
            /// </summary>
            public static EnumEntry PDErrorCode_ParamAdressImpermissible { get; }
            /// <summary>
            /// PDErrorCode_IllegalFormat property
            /// </summary>
            public static EnumEntry PDErrorCode_IllegalFormat { get; }
            /// <summary>
            /// PDErrorCode_ValueCountNotConsitent property
            /// </summary>
            public static EnumEntry PDErrorCode_ValueCountNotConsitent { get; }
            /// <summary>
            /// PDErrorCode_AxisNotExist property
            /// </summary>
            public static EnumEntry PDErrorCode_AxisNotExist { get; }
            /// <summary>
            /// PDErrorCode_TextReadOnly property
            /// </summary>
            public static EnumEntry PDErrorCode_TextReadOnly { get; }
            /// <summary>
            /// PDErrorCode_ServiceNotSupported property
            /// </summary>
            public static EnumEntry PDErrorCode_ServiceNotSupported { get; }
            /// <summary>
            /// PDErrorCode_TooMuchParameter property
            /// </summary>
            public static EnumEntry PDErrorCode_TooMuchParameter { get; }
            /// <summary>
            /// PDErrorCode_MultiParameterNotSupported property
            /// </summary>
            public static EnumEntry PDErrorCode_MultiParameterNotSupported { get; }
            /// <summary>
            /// PDErrorCode_SUCCESS property
            /// </summary>
            public static EnumEntry PDErrorCode_SUCCESS { get; }
            /// <summary>
            /// EnumDefinition
            /// </summary>
            public static EnumDefinition Definition { get; }

            #endregion

            #region Constructor

            /// <summary>
            /// Static constructor
            /// </summary>
            static PDErrorCode()
            {
                // This list is shared by the definition and all 23 entries. It is empty when
                // handed to the definition and grows by one entry per line below, so it is
                // complete only once the constructor returns.
                List<EnumEntry> definitionList = new List<EnumEntry>();
                // Definition must exist before the first entry is created, since every entry takes
                // it as an argument; if it were assigned later, the entries would receive null.
                Definition = new EnumDefinition(definitionList, 1096, "PDErrorCode", 2, false, FileSourceEnum.Internal);
                // Code 0 is a real error here, not a neutral value: zero names an impermissible
                // parameter number, and the only success entry uses 1000.
                PDErrorCode_ImpermissibleParameterNumber = new EnumEntry(0, "PDErrorCode_ImpermissibleParameterNumber", definitionList, Definition); definitionList.Add(PDErrorCode_ImpermissibleParameterNumber);
                PDErrorCode_ReadOnlyParameter = new EnumEntry(1, "PDErrorCode_ReadOnlyParameter", definitionList, Definition); definitionList.Add(PDErrorCode_ReadOnlyParameter);
                PDErrorCode_ValueOutOfRange = new EnumEntry(2, "PDErrorCode_ValueOutOfRange", definitionList, Definition); definitionList.Add(PDErrorCode_ValueOutOfRange);
                PDErrorCode_FaultSubindex = new EnumEntry(3, "PDErrorCode_FaultSubindex", definitionList, Definition); definitionList.Add(PDErrorCode_FaultSubindex);
                PDErrorCode_NoArray = new EnumEntry(4, "PDErrorCode_NoArray", definitionList, Definition); definitionList.Add(PDErrorCode_NoArray);
                // Each line builds its entry before adding it, so when this constructor runs the
                // list holds only the entries from earlier lines, five here for codes 0 to 4.
                PDErrorCode_IncorrectDataType = new EnumEntry(5, "PDErrorCode_IncorrectDataType", definitionList, Definition); definitionList.Add(PDErrorCode_IncorrectDataType);
                PDErrorCode_SettingNotPermitted = new EnumEntry(6, "PDErrorCode_SettingNotPermitted", definitionList, Definition); definitionList.Add(PDErrorCode_SettingNotPermitted);
                // Codes 0 through 7 are contiguous; after this entry, 8 is skipped, so a value of
                // 8 matches no entry in this list.
                PDErrorCode_DescriptionReadOnly = new EnumEntry(7, "PDErrorCode_DescriptionReadOnly", definitionList, Definition); definitionList.Add(PDErrorCode_DescriptionReadOnly);
                // From 9 on, the codes are sparse: 9, 11, 15 and 17 stand alone, leaving 10, 12 to
                // 14 and 16 without entries.
                PDErrorCode_DescriptionNotAvailable = new EnumEntry(9, "PDErrorCode_DescriptionNotAvailable", definitionList, Definition); definitionList.Add(PDErrorCode_DescriptionNotAvailable);
                PDErrorCode_NoOperationPriority = new EnumEntry(11, "PDErrorCode_NoOperationPriority", definitionList, Definition); definitionList.Add(PDErrorCode_NoOperationPriority);
                PDErrorCode_TextNotAvailable = new EnumEntry(15, "PDErrorCode_TextNotAvailable", definitionList, Definition); definitionList.Add(PDErrorCode_TextNotAvailable);
                PDErrorCode_AccessTemporarilyNotAvailable = new EnumEntry(17, "PDErrorCode_AccessTemporarilyNotAvailable", definitionList, Definition); definitionList.Add(PDErrorCode_AccessTemporarilyNotAvailable);
                // After 18 and 19 are skipped, codes 20 to 25 form a second contiguous run of six
                // entries.
                PDErrorCode_ValueImpermissible = new EnumEntry(20, "PDErrorCode_ValueImpermissible", definitionList, Definition); definitionList.Add(PDErrorCode_ValueImpermissible);
                PDErrorCode_ResponseTooLong = new EnumEntry(21, "PDErrorCode_ResponseTooLong", definitionList, Definition); definitionList.Add(PDErrorCode_ResponseTooLong);
                PDErrorCode_ParamAdressImpermissible = new EnumEntry(22, "PDErrorCode_ParamAdressImpermissible", definitionList, Definition); definitionList.Add(PDErrorCode_ParamAdressImpermissible);
                // List position no longer equals the code once gaps begin: this entry, code 23, is
                // the sixteenth one added.
                PDErrorCode_IllegalFormat = new EnumEntry(23, "PDErrorCode_IllegalFormat", definitionList, Definition); definitionList.Add(PDErrorCode_IllegalFormat);
                PDErrorCode_ValueCountNotConsitent = new EnumEntry(24, "PDErrorCode_ValueCountNotConsitent", definitionList, Definition); definitionList.Add(PDErrorCode_ValueCountNotConsitent);
                PDErrorCode_AxisNotExist = new EnumEntry(25, "PDErrorCode_AxisNotExist", definitionList, Definition); definitionList.Add(PDErrorCode_AxisNotExist);
                // Codes 26 to 31 have no entry; the last run of errors, 32 to 35, starts here.
                PDErrorCode_TextReadOnly = new EnumEntry(32, "PDErrorCode_TextReadOnly", definitionList, Definition); definitionList.Add(PDErrorCode_TextReadOnly);
                PDErrorCode_ServiceNotSupported = new EnumEntry(33, "PDErrorCode_ServiceNotSupported", definitionList, Definition); definitionList.Add(PDErrorCode_ServiceNotSupported);
                PDErrorCode_TooMuchParameter = new EnumEntry(34, "PDErrorCode_TooMuchParameter", definitionList, Definition); definitionList.Add(PDErrorCode_TooMuchParameter);
                // Code 35 is the highest error code, and no entry lies between it and the success
                // code.
                PDErrorCode_MultiParameterNotSupported = new EnumEntry(35, "PDErrorCode_MultiParameterNotSupported", definitionList, Definition); definitionList.Add(PDErrorCode_MultiParameterNotSupported);
                // Success is placed at 1000, well apart from the error block, and added last so
                // the list stays sorted by code. A new error code below 1000 goes before this line
                // to keep that order.
                PDErrorCode_SUCCESS = new EnumEntry(1000, "PDErrorCode_SUCCESS", definitionList, Definition); definitionList.Add(PDErrorCode_SUCCESS);
            }

            #endregion
        }
    }
}
