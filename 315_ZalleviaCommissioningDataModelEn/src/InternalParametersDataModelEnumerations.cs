/*
 * Builds static data type definitions for an internal parameters data model: an unsigned 32-bit
 * base type and an eight-entry enumeration backed by it. The enumeration definition is created
 * first around an empty list. Each entry is then built with that list and the definition as its
 * parent, and appended to the list. The static constructor of UserUnit runs once, on first use,
 * and reads UINT32.Definition, which must already be initialised.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    static class InternalParametersDataModelEnumerations
    {
        public static class UINT32
        {
            /// <summary>
            /// Type id 7 describes a 32-bit unsigned value mapped to System.UInt32, and it serves
            /// as the base type for every UserUnit entry.
            /// </summary>
            public static Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition Definition { get; } =
                            new GeneratorDataTypeDefinition(
                                id: 7, 
                                name: "UINT32",
                                type: typeof(System.UInt32),
                                bitCount: 32, 
                                isSigned: false, 
                                additionalPropertyDefinitionAttributes: null);

        }

        public static class UserUnit
        {
            public static EnumEntry USER_UNIT_INCI_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_INC_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_ROUND_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_ROUND_PM_PMS_PMS2 { get; }
            public static EnumEntry USER_UNIT_RAD_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_DEGREE_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_METER_PS_PS2_PS3 { get; }
            public static EnumEntry USER_UNIT_INCH_PS_PS2_PS3 { get; }

            public static IEnumDataTypeDefinition Definition { get; }
            static UserUnit()
            {
                // The same list instance is handed to the definition and to each entry, and it is
                // filled only after both exist.
                var list = new List<EnumEntry>() { };
                
                // This must come before the entries because each entry takes Definition as its
                // parent.
                Definition = new GeneratorEnumDataTypeDefinition(id: 1047, name: "UserUnit", enumEntries: list,
                    enumEntryBaseDataTypeDefinition: UINT32.Definition, additionalPropertyDefinitions: null);
                
                // Indices 0 to 7 follow the order of the Add calls, so an entry's index equals its
                // list position; for example, USER_UNIT_ROUND_PM_PMS_PMS2 has index 3 and is the
                // fourth element.
                USER_UNIT_INCI_PS_PS2_PS3 = new EnumEntry(index: 0L, name: "USER_UNIT_INCI_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_INCI_PS_PS2_PS3);
                USER_UNIT_INC_PS_PS2_PS3 = new EnumEntry(index: 1L, name: "USER_UNIT_INC_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_INC_PS_PS2_PS3);
                USER_UNIT_ROUND_PS_PS2_PS3 = new EnumEntry(index: 2L, name: "USER_UNIT_ROUND_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_ROUND_PS_PS2_PS3);
                USER_UNIT_ROUND_PM_PMS_PMS2 = new EnumEntry(index: 3L, name: "USER_UNIT_ROUND_PM_PMS_PMS2", enumEntries: list, parent: Definition); list.Add(USER_UNIT_ROUND_PM_PMS_PMS2);
                USER_UNIT_RAD_PS_PS2_PS3 = new EnumEntry(index: 4L, name: "USER_UNIT_RAD_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_RAD_PS_PS2_PS3);
                USER_UNIT_DEGREE_PS_PS2_PS3 = new EnumEntry(index: 5L, name: "USER_UNIT_DEGREE_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_DEGREE_PS_PS2_PS3);
                USER_UNIT_METER_PS_PS2_PS3 = new EnumEntry(index: 6L, name: "USER_UNIT_METER_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_METER_PS_PS2_PS3);
                USER_UNIT_INCH_PS_PS2_PS3 = new EnumEntry(index: 7L, name: "USER_UNIT_INCH_PS_PS2_PS3", enumEntries: list, parent: Definition); list.Add(USER_UNIT_INCH_PS_PS2_PS3);
            }
        }
    }
}
