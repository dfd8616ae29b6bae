using System.Collections.Generic;
using System.Numerics;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
	/// <summary>
	/// Static class providing enumerations required by the drive property model representing an EngpXml file.
	/// </summary>
	static class EngpXmlDrivesDataModelEnumerations
	{
		/// <summary>
		/// Definition of the UINT32 data type.
		/// </summary>
		public static class UINT32
		{
			/// <summary>
			/// Definition of the data type "UINT32".
			/// </summary>
			public static IDataTypeDefinition Definition { get; } = new GeneratorDataTypeDefinition(7, "UINT32", typeof(uint), 32);
		}

		/// <summary>
		/// Definition of the UserUnit data type.
		/// </summary>
		public static class UserUnit
		{
			/// <summary>
			/// Enum Definition of the property UserUnit for common definition between ActualPositionGearPS
			/// and ActualPositionAxisPS.
			/// </summary>
			public static IEnumDataTypeDefinition Definition { get; }
			/// <summary>
			/// Item 'USER_UNIT_INCI_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_INCI_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_INC_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_INC_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_ROUND_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_ROUND_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_ROUND_PM_PMS_PMS2'.
			/// </summary>
			public static EnumEntry USER_UNIT_ROUND_PM_PMS_PMS2 { get; }
			/// <summary>
			/// Item 'USER_UNIT_RAD_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_RAD_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_DEGREE_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_DEGREE_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_METER_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_METER_PS_PS2_PS3 { get; }
			/// <summary>
			/// Item 'USER_UNIT_INCH_PS_PS2_PS3'.
			/// </summary>
			public static EnumEntry USER_UNIT_INCH_PS_PS2_PS3 { get; }
			/// <summary>
			/// Static constructor, so all eight entries are built and registered the first time any
			/// member of UserUnit is used. Definition and every entry come from the same list.
			/// </summary>
			static UserUnit()
			{
				var entryList = new List<EnumEntry>();
				// The definition gets entryList while the list is still empty; each entry added
				// below is then visible through it, so adding to the list after construction is
				// enough to register an entry.
				Definition = new GeneratorEnumDataTypeDefinition(1047, "UserUnit", entryList, UINT32.Definition);

				// Each entry holds the same shared list and the definition created above, so the
				// definition must be assigned before the first entry is built, or the entries
				// would get a null definition.
				USER_UNIT_INCI_PS_PS2_PS3 = new EnumEntry(0, "USER_UNIT_INCI_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_INCI_PS_PS2_PS3);

				// Each numeric value is the position of its entry in entryList; entries are
				// appended in ascending order starting at 0, so value and list index always match.
				USER_UNIT_INC_PS_PS2_PS3 = new EnumEntry(1, "USER_UNIT_INC_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_INC_PS_PS2_PS3);

				USER_UNIT_ROUND_PS_PS2_PS3 = new EnumEntry(2, "USER_UNIT_ROUND_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_ROUND_PS_PS2_PS3);

				USER_UNIT_ROUND_PM_PMS_PMS2 = new EnumEntry(3, "USER_UNIT_ROUND_PM_PMS_PMS2", entryList, Definition);
				entryList.Add(USER_UNIT_ROUND_PM_PMS_PMS2);

				USER_UNIT_RAD_PS_PS2_PS3 = new EnumEntry(4, "USER_UNIT_RAD_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_RAD_PS_PS2_PS3);

				USER_UNIT_DEGREE_PS_PS2_PS3 = new EnumEntry(5, "USER_UNIT_DEGREE_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_DEGREE_PS_PS2_PS3);

				USER_UNIT_METER_PS_PS2_PS3 = new EnumEntry(6, "USER_UNIT_METER_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_METER_PS_PS2_PS3);

				USER_UNIT_INCH_PS_PS2_PS3 = new EnumEntry(7, "USER_UNIT_INCH_PS_PS2_PS3", entryList, Definition);
				entryList.Add(USER_UNIT_INCH_PS_PS2_PS3);
			}
		}
	}
}
