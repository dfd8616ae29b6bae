/*
 * Builds the fixed set of process-data type entries and the definition that groups them. The
 * static constructor runs once, before any static member of PDDataType is first used. It creates
 * the definition first, then creates each entry with a numeric code and a name, and appends it to
 * a shared list in ascending code order. The codes fall in four blocks, 1–8, 55–57, 64–68 and
 * 113–124, so a value between blocks has no entry.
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
        /// Contains Enums of type IEC Elementary Datatypes
        /// </summary>
        public static partial class PDDataType
        {
            #region Constructor

            /// <summary>
            /// Static constructor
            /// </summary>
            static PDDataType()
            {
                // The same list object goes to the definition and to every entry. It starts empty
                // and gains one entry per line below, so when an entry is being built the list
                // holds only the entries created before it.
                List<EnumEntry> definitionList = new List<EnumEntry>();
                // The definition has to be assigned first because each entry constructor below
                // receives Definition. If this line moved after them, they would get null, which
                // is the default of a static property that is not yet set.
                Definition = new EnumDefinition(definitionList, 1095, "PDDataType", 1, false, FileSourceEnum.Internal);
                // Every line follows one pattern: create the entry from its code, a name string
                // equal to its property name, the list and the definition, then add it. When
                // adding a type, keep the code unique and the name matching the property.
                PDDataType_BOOLEAN = new EnumEntry(1, "PDDataType_BOOLEAN", definitionList, Definition); definitionList.Add(PDDataType_BOOLEAN);
                PDDataType_INT08 = new EnumEntry(2, "PDDataType_INT08", definitionList, Definition); definitionList.Add(PDDataType_INT08);
                PDDataType_INT16 = new EnumEntry(3, "PDDataType_INT16", definitionList, Definition); definitionList.Add(PDDataType_INT16);
                PDDataType_INT32 = new EnumEntry(4, "PDDataType_INT32", definitionList, Definition); definitionList.Add(PDDataType_INT32);
                PDDataType_UINT08 = new EnumEntry(5, "PDDataType_UINT08", definitionList, Definition); definitionList.Add(PDDataType_UINT08);
                PDDataType_UINT16 = new EnumEntry(6, "PDDataType_UINT16", definitionList, Definition); definitionList.Add(PDDataType_UINT16);
                PDDataType_UINT32 = new EnumEntry(7, "PDDataType_UINT32", definitionList, Definition); definitionList.Add(PDDataType_UINT32);
                PDDataType_FLOAT32 = new EnumEntry(8, "PDDataType_FLOAT32", definitionList, Definition); definitionList.Add(PDDataType_FLOAT32);
                // Codes jump from 8 to 55 here, so the 64-bit types sit apart from the 8-, 16- and
                // 32-bit ones at the start.
                PDDataType_INT64 = new EnumEntry(55, "PDDataType_INT64", definitionList, Definition); definitionList.Add(PDDataType_INT64);
                PDDataType_UINT64 = new EnumEntry(56, "PDDataType_UINT64", definitionList, Definition); definitionList.Add(PDDataType_UINT64);
                PDDataType_FLOAT64 = new EnumEntry(57, "PDDataType_FLOAT64", definitionList, Definition); definitionList.Add(PDDataType_FLOAT64);
                // List position and code diverge after the gaps: code 64 is the twelfth entry
                // added, after 1–8 and 55–57.
                PDDataType_ZERO = new EnumEntry(64, "PDDataType_ZERO", definitionList, Definition); definitionList.Add(PDDataType_ZERO);
                PDDataType_BYTE = new EnumEntry(65, "PDDataType_BYTE", definitionList, Definition); definitionList.Add(PDDataType_BYTE);
                PDDataType_WORD = new EnumEntry(66, "PDDataType_WORD", definitionList, Definition); definitionList.Add(PDDataType_WORD);
                PDDataType_DOUBLEWORD = new EnumEntry(67, "PDDataType_DOUBLEWORD", definitionList, Definition); definitionList.Add(PDDataType_DOUBLEWORD);
                PDDataType_ERROR = new EnumEntry(68, "PDDataType_ERROR", definitionList, Definition); definitionList.Add(PDDataType_ERROR);
                // From here the codes run without gaps from 113 to 124, twelve entries ending at
                // X4.
                PDDataType_N2 = new EnumEntry(113, "PDDataType_N2", definitionList, Definition); definitionList.Add(PDDataType_N2);
                PDDataType_N4 = new EnumEntry(114, "PDDataType_N4", definitionList, Definition); definitionList.Add(PDDataType_N4);
                PDDataType_V2 = new EnumEntry(115, "PDDataType_V2", definitionList, Definition); definitionList.Add(PDDataType_V2);
                PDDataType_L2 = new EnumEntry(116, "PDDataType_L2", definitionList, Definition); definitionList.Add(PDDataType_L2);
                PDDataType_R2 = new EnumEntry(117, "PDDataType_R2", definitionList, Definition); definitionList.Add(PDDataType_R2);
                PDDataType_T2 = new EnumEntry(118, "PDDataType_T2", definitionList, Definition); definitionList.Add(PDDataType_T2);
                PDDataType_T4 = new EnumEntry(119, "PDDataType_T4", definitionList, Definition); definitionList.Add(PDDataType_T4);
                PDDataType_D2 = new EnumEntry(120, "PDDataType_D2", definitionList, Definition); definitionList.Add(PDDataType_D2);
                PDDataType_E2 = new EnumEntry(121, "PDDataType_E2", definitionList, Definition); definitionList.Add(PDDataType_E2);
                PDDataType_C4 = new EnumEntry(122, "PDDataType_C4", definitionList, Definition); definitionList.Add(PDDataType_C4);
                PDDataType_X2 = new EnumEntry(123, "PDDataType_X2", definitionList, Definition); definitionList.Add(PDDataType_X2);
                // This is the last add, which leaves the list with 28 entries in code order from 1
                // to 124.
                PDDataType_X4 = new EnumEntry(124, "PDDataType_X4", definitionList, Definition); definitionList.Add(PDDataType_X4);
            }

            #endregion
        }
    }
}
