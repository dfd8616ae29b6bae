/*
 * Builds named integer enumerations as static holder classes, one per type, each exposing its
 * constants as EnumEntry properties and one EnumDefinition for the whole set. Each static
 * constructor makes one list, hands it to the new definition, then builds every entry from its
 * value, its name, that same list and the definition, appending each entry to the list in turn.
 * The definition must exist before any entry is built, because each entry receives it as an
 * argument. The block comments above each class give the constant names and decimal values that
 * the hexadecimal literals encode, and every definition is tagged with
 * FileSourceEnum.DeviceDescriptionXml.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        /*<EnumConst Name="TEMPSENSOR_TYPE_NOT_CONNECTED" Value="0" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_GENERIC_LINEAR" Value="1" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_PTC" Value="2" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_NTC" Value="3" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_KTY81_1_KTY82_1" Value="100" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_KTY81_2_KTY82_2" Value="101" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_KTY83_1" Value="102" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_KTY84_1" Value="103" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_PT10" Value="200" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_PT100" Value="201" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_PT500" Value="202" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_PT1000" Value="203" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_DIGITAL_OPENER" Value="300" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_DIGITAL_CLOSER" Value="301" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_VISHAY_TFPT_2K2" Value="400" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR" Value="401" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_TI_LM20" Value="501" />*/
        /*<EnumConst Name="TEMPSENSOR_TYPE_ENCODER" Value="1000" />*/
        public static partial class TemperatureSensorType
        {
            /// <summary>
            /// The runtime runs this once, before the first access to any static member of
            /// TemperatureSensorType, so Definition and the entries are set before a caller can
            /// read them. Entries are appended in ascending value order, but the values are grouped
            /// by hundreds with gaps, so a position in entryList is not the value: PT100 sits at
            /// index 9 yet holds 0xC9, which is 201.
            /// </summary>
            static TemperatureSensorType()
            {
                // entryList is declared on its own so that it can be assigned inside the argument
                // list below and then be reused for every entry afterward.
                List<EnumEntry> entryList;
                // The list is created and stored in entryList in the same expression that passes
                // it to EnumDefinition, so the definition and each later entry receive the same
                // list object. The id 0x3FA is 1018, and the types in this file take 0x3FA through
                // 0x3FE in order.
                Definition = new EnumDefinition(entryList = new List<EnumEntry>(), 0x000003FA, "TemperatureSensorType", 0x0000004, false,
                        null as IEnumerable<IExternalDataTypeMappingDefinition>, FileSourceEnum.DeviceDescriptionXml);
                // Definition is already assigned here; if the entries were built first they would
                // receive null, since a static property holds its default until it is set.
                TEMPSENSOR_TYPE_NOT_CONNECTED = new EnumEntry(0x00000000, "TEMPSENSOR_TYPE_NOT_CONNECTED", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_NOT_CONNECTED);
                TEMPSENSOR_TYPE_GENERIC_LINEAR = new EnumEntry(0x00000001, "TEMPSENSOR_TYPE_GENERIC_LINEAR", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_GENERIC_LINEAR);
                TEMPSENSOR_TYPE_PTC = new EnumEntry(0x00000002, "TEMPSENSOR_TYPE_PTC", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_PTC);
                TEMPSENSOR_TYPE_NTC = new EnumEntry(0x00000003, "TEMPSENSOR_TYPE_NTC", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_NTC);
                // 0x64 is 100, where the KTY group starts after the gap that follows 3.
                TEMPSENSOR_TYPE_KTY81_1_KTY82_1 = new EnumEntry(0x00000064, "TEMPSENSOR_TYPE_KTY81_1_KTY82_1", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_KTY81_1_KTY82_1);
                TEMPSENSOR_TYPE_KTY81_2_KTY82_2 = new EnumEntry(0x00000065, "TEMPSENSOR_TYPE_KTY81_2_KTY82_2", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_KTY81_2_KTY82_2);
                TEMPSENSOR_TYPE_KTY83_1 = new EnumEntry(0x00000066, "TEMPSENSOR_TYPE_KTY83_1", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_KTY83_1);
                TEMPSENSOR_TYPE_KTY84_1 = new EnumEntry(0x00000067, "TEMPSENSOR_TYPE_KTY84_1", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_KTY84_1);
                // 0xC8 is 200; further down 0x12C is 300, 0x190 is 400, 0x1F5 is 501 and 0x3E8 is
                // 1000, matching the values in the block comments.
                TEMPSENSOR_TYPE_PT10 = new EnumEntry(0x000000C8, "TEMPSENSOR_TYPE_PT10", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_PT10);
                TEMPSENSOR_TYPE_PT100 = new EnumEntry(0x000000C9, "TEMPSENSOR_TYPE_PT100", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_PT100);
                TEMPSENSOR_TYPE_PT500 = new EnumEntry(0x000000CA, "TEMPSENSOR_TYPE_PT500", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_PT500);
                TEMPSENSOR_TYPE_PT1000 = new EnumEntry(0x000000CB, "TEMPSENSOR_TYPE_PT1000", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_PT1000);
                TEMPSENSOR_TYPE_DIGITAL_OPENER = new EnumEntry(0x0000012C, "TEMPSENSOR_TYPE_DIGITAL_OPENER", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_DIGITAL_OPENER);
                TEMPSENSOR_TYPE_DIGITAL_CLOSER = new EnumEntry(0x0000012D, "TEMPSENSOR_TYPE_DIGITAL_CLOSER", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_DIGITAL_CLOSER);
                TEMPSENSOR_TYPE_VISHAY_TFPT_2K2 = new EnumEntry(0x00000190, "TEMPSENSOR_TYPE_VISHAY_TFPT_2K2", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_VISHAY_TFPT_2K2);
                TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR = new EnumEntry(0x00000191, "TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_MURATA_NCP21_INTERNAL_SENSOR);
                TEMPSENSOR_TYPE_TI_LM20 = new EnumEntry(0x000001F5, "TEMPSENSOR_TYPE_TI_LM20", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_TI_LM20);
                TEMPSENSOR_TYPE_ENCODER = new EnumEntry(0x000003E8, "TEMPSENSOR_TYPE_ENCODER", entryList, Definition);
                entryList.Add(TEMPSENSOR_TYPE_ENCODER);
            }
        }



        /*<EnumConst Name="MEM_Init" Value="0" />*/
        /*<EnumConst Name="MEM_Idle" Value="1" />*/
        /*<EnumConst Name="MEM_Busy" Value="2" />*/
        public static class MemoryStatus
        {
            /// <summary>
            /// Get-only auto-properties like these can only be assigned during the class's static
            /// initialization, so once the static constructor below has run, the entries cannot be
            /// replaced.
            /// </summary>
            public static EnumEntry MEM_Init { get; }
            public static EnumEntry MEM_Idle { get; }
            public static EnumEntry MEM_Busy { get; }
            public static EnumDefinition Definition { get; }
            /// <summary>
            /// This follows the same steps as TemperatureSensorType, but its three values 0, 1 and
            /// 2 are contiguous, so each entry's value equals its index in entryList.
            /// </summary>
            static MemoryStatus()
            {
                List<EnumEntry> entryList;
                // The id is 0x3FB, or 1019, one above TemperatureSensorType. The fourth argument
                // is 4 and the fifth false, as for every type in this file except C4smOpm.
                Definition = new EnumDefinition(entryList = new List<EnumEntry>(), 0x000003FB, "MemoryStatus", 0x0000004, false,
                        null as IEnumerable<IExternalDataTypeMappingDefinition>, FileSourceEnum.DeviceDescriptionXml);
                MEM_Init = new EnumEntry(0x00000000, "MEM_Init", entryList, Definition);
                // Adding each entry right after it is built keeps the list in declaration order,
                // which here is also value order.
                entryList.Add(MEM_Init);
                MEM_Idle = new EnumEntry(0x00000001, "MEM_Idle", entryList, Definition);
                entryList.Add(MEM_Idle);
                MEM_Busy = new EnumEntry(0x00000002, "MEM_Busy", entryList, Definition);
                entryList.Add(MEM_Busy);
            }
        }



        /*<EnumConst Name="EC_ESM_INIT" Value="0" />*/
        /*<EnumConst Name="EC_ESM_BOOT" Value="1" />*/
        /*<EnumConst Name="EC_ESM_PREOP" Value="2" />*/
        /*<EnumConst Name="EC_ESM_SAFEOP" Value="3" />*/
        /*<EnumConst Name="EC_ESM_OP" Value="4" />*/
        public static class EcEsmState
        {
            /// <summary>
            /// Five entries hold the values 0 through 4. They are added in value order, so each
            /// value is also its index in the list.
            /// </summary>
            public static EnumEntry EC_ESM_INIT { get; }
            public static EnumEntry EC_ESM_BOOT { get; }
            public static EnumEntry EC_ESM_PREOP { get; }
            public static EnumEntry EC_ESM_SAFEOP { get; }
            public static EnumEntry EC_ESM_OP { get; }
            public static EnumDefinition Definition { get; }
            static EcEsmState()
            {
                List<EnumEntry> entryList;
                // The id is 0x3FC, or 1020.
                Definition = new EnumDefinition(entryList = new List<EnumEntry>(), 0x000003FC, "EcEsmState", 0x0000004, false,
                        null as IEnumerable<IExternalDataTypeMappingDefinition>, FileSourceEnum.DeviceDescriptionXml);
                EC_ESM_INIT = new EnumEntry(0x00000000, "EC_ESM_INIT", entryList, Definition);
                entryList.Add(EC_ESM_INIT);
                EC_ESM_BOOT = new EnumEntry(0x00000001, "EC_ESM_BOOT", entryList, Definition);
                entryList.Add(EC_ESM_BOOT);
                EC_ESM_PREOP = new EnumEntry(0x00000002, "EC_ESM_PREOP", entryList, Definition);
                entryList.Add(EC_ESM_PREOP);
                EC_ESM_SAFEOP = new EnumEntry(0x00000003, "EC_ESM_SAFEOP", entryList, Definition);
                entryList.Add(EC_ESM_SAFEOP);
                EC_ESM_OP = new EnumEntry(0x00000004, "EC_ESM_OP", entryList, Definition);
                entryList.Add(EC_ESM_OP);
            }
        }



        /*<EnumConst Name="C4SM_SWITCH_ON_DISABLED" Value="0" />*/
        /*<EnumConst Name="C4SM_READY_TO_SWITCH_ON" Value="1" />*/
        /*<EnumConst Name="C4SM_SWITCHED_ON" Value="2" />*/
        /*<EnumConst Name="C4SM_OPERATION_ENABLED" Value="3" />*/
        /*<EnumConst Name="C4SM_QUICKSTOP" Value="4" />*/
        /*<EnumConst Name="C4SM_FAULT_REACTION_ACTIVE" Value="5" />*/
        /*<EnumConst Name="C4SM_FAULT" Value="6" />*/
        /*<EnumConst Name="C4SM_NOT_READY_TO_SWITCH_ON" Value="7" />*/
        public static class C4smState
        {
            /// <summary>
            /// Eight entries hold the contiguous values 0 to 7. The last one declared,
            /// C4SM_NOT_READY_TO_SWITCH_ON, holds 7, so declaration order and value order agree.
            /// </summary>
            public static EnumEntry C4SM_SWITCH_ON_DISABLED { get; }
            public static EnumEntry C4SM_READY_TO_SWITCH_ON { get; }
            public static EnumEntry C4SM_SWITCHED_ON { get; }
            public static EnumEntry C4SM_OPERATION_ENABLED { get; }
            public static EnumEntry C4SM_QUICKSTOP { get; }
            public static EnumEntry C4SM_FAULT_REACTION_ACTIVE { get; }
            public static EnumEntry C4SM_FAULT { get; }
            public static EnumEntry C4SM_NOT_READY_TO_SWITCH_ON { get; }
            public static EnumDefinition Definition { get; }
            static C4smState()
            {
                List<EnumEntry> entryList;
                // The id is 0x3FD, or 1021.
                Definition = new EnumDefinition(entryList = new List<EnumEntry>(), 0x000003FD, "C4smState", 0x0000004, false,
                        null as IEnumerable<IExternalDataTypeMappingDefinition>, FileSourceEnum.DeviceDescriptionXml);
                // Each entry's constructor gets the same list it is about to be added to, so at
                // construction time the list holds only the entries created before it;
                // C4SM_SWITCH_ON_DISABLED sees it empty.
                C4SM_SWITCH_ON_DISABLED = new EnumEntry(0x00000000, "C4SM_SWITCH_ON_DISABLED", entryList, Definition);
                entryList.Add(C4SM_SWITCH_ON_DISABLED);
                C4SM_READY_TO_SWITCH_ON = new EnumEntry(0x00000001, "C4SM_READY_TO_SWITCH_ON", entryList, Definition);
                entryList.Add(C4SM_READY_TO_SWITCH_ON);
                C4SM_SWITCHED_ON = new EnumEntry(0x00000002, "C4SM_SWITCHED_ON", entryList, Definition);
                entryList.Add(C4SM_SWITCHED_ON);
                C4SM_OPERATION_ENABLED = new EnumEntry(0x00000003, "C4SM_OPERATION_ENABLED", entryList, Definition);
                entryList.Add(C4SM_OPERATION_ENABLED);
                C4SM_QUICKSTOP = new EnumEntry(0x00000004, "C4SM_QUICKSTOP", entryList, Definition);
                entryList.Add(C4SM_QUICKSTOP);
                C4SM_FAULT_REACTION_ACTIVE = new EnumEntry(0x00000005, "C4SM_FAULT_REACTION_ACTIVE", entryList, Definition);
                entryList.Add(C4SM_FAULT_REACTION_ACTIVE);
                C4SM_FAULT = new EnumEntry(0x00000006, "C4SM_FAULT", entryList, Definition);
                entryList.Add(C4SM_FAULT);
                C4SM_NOT_READY_TO_SWITCH_ON = new EnumEntry(0x00000007, "C4SM_NOT_READY_TO_SWITCH_ON", entryList, Definition);
                entryList.Add(C4SM_NOT_READY_TO_SWITCH_ON);
            }
        }



        /*<Enum Name="C4smOpm">*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_RECORD" Value="-20" />*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_JOG" Value="-3" />*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_POSITION_VENDOR" Value="0" />*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_POSITION" Value="1" />*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_VELOCITY" Value="3" />*/
        /*<EnumConst Name="C4SM_OPM_PROFILE_TORQUE" Value="4" />*/
        /*<EnumConst Name="C4SM_OPM_HOMING" Value="6" />*/
        /*<EnumConst Name="C4SM_OPM_CYCLIC_SYNC_POSITION" Value="8" />*/
        /*<EnumConst Name="C4SM_OPM_CYCLIC_SYNC_VELOCITY" Value="9" />*/
        /*<EnumConst Name="C4SM_OPM_CYCLIC_SYNC_TORQUE" Value="10" />*/
        public static class C4smOpm
        {
            /// <summary>
            /// C4smOpm is the only type here with negative values, and its first two entries are
            /// negative, so a value is not an index. For example, C4SM_OPM_PROFILE_POSITION has
            /// value 1 but index 3.
            /// </summary>
            public static EnumEntry C4SM_OPM_PROFILE_RECORD { get; }
            public static EnumEntry C4SM_OPM_PROFILE_JOG { get; }
            public static EnumEntry C4SM_OPM_PROFILE_POSITION_VENDOR { get; }
            public static EnumEntry C4SM_OPM_PROFILE_POSITION { get; }
            public static EnumEntry C4SM_OPM_PROFILE_VELOCITY { get; }
            public static EnumEntry C4SM_OPM_PROFILE_TORQUE { get; }
            public static EnumEntry C4SM_OPM_HOMING { get; }
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_POSITION { get; }
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_VELOCITY { get; }
            public static EnumEntry C4SM_OPM_CYCLIC_SYNC_TORQUE { get; }
            public static EnumDefinition Definition { get; }
            static C4smOpm()
            {
                List<EnumEntry> entryList;
                // Unlike the other types, this definition is passed 1 and true as its fourth and
                // fifth arguments. It is also the only one holding negative values. The id 0x3FE
                // is 1022.
                Definition = new EnumDefinition(entryList = new List<EnumEntry>(), 0x000003FE, "C4smOpm", 0x0000001, true,
                        null as IEnumerable<IExternalDataTypeMappingDefinition>, FileSourceEnum.DeviceDescriptionXml);
                // 0xFFFFFFEC is a uint constant above int.MaxValue, so its cast to int needs
                // unchecked to compile. It wraps in two's complement: 4294967276 minus 4294967296
                // gives -20.
                C4SM_OPM_PROFILE_RECORD = new EnumEntry(unchecked((int)0xFFFFFFEC), "C4SM_OPM_PROFILE_RECORD", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_RECORD);
                // The same wrap turns 0xFFFFFFFD into -3, which keeps the list ascending as -20,
                // -3, 0, 1, 3, 4, 6, 8, 9, 10.
                C4SM_OPM_PROFILE_JOG = new EnumEntry(unchecked((int)0xFFFFFFFD), "C4SM_OPM_PROFILE_JOG", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_JOG);
                // Value 0 comes third in this list, after the two negative entries, rather than
                // first as in the other types.
                C4SM_OPM_PROFILE_POSITION_VENDOR = new EnumEntry(0x00000000, "C4SM_OPM_PROFILE_POSITION_VENDOR", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_POSITION_VENDOR);
                C4SM_OPM_PROFILE_POSITION = new EnumEntry(0x00000001, "C4SM_OPM_PROFILE_POSITION", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_POSITION);
                C4SM_OPM_PROFILE_VELOCITY = new EnumEntry(0x00000003, "C4SM_OPM_PROFILE_VELOCITY", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_VELOCITY);
                C4SM_OPM_PROFILE_TORQUE = new EnumEntry(0x00000004, "C4SM_OPM_PROFILE_TORQUE", entryList, Definition);
                entryList.Add(C4SM_OPM_PROFILE_TORQUE);
                C4SM_OPM_HOMING = new EnumEntry(0x00000006, "C4SM_OPM_HOMING", entryList, Definition);
                entryList.Add(C4SM_OPM_HOMING);
                C4SM_OPM_CYCLIC_SYNC_POSITION = new EnumEntry(0x00000008, "C4SM_OPM_CYCLIC_SYNC_POSITION", entryList, Definition);
                entryList.Add(C4SM_OPM_CYCLIC_SYNC_POSITION);
                C4SM_OPM_CYCLIC_SYNC_VELOCITY = new EnumEntry(0x00000009, "C4SM_OPM_CYCLIC_SYNC_VELOCITY", entryList, Definition);
                entryList.Add(C4SM_OPM_CYCLIC_SYNC_VELOCITY);
                // 0x0A is 10, the largest value in this type.
                C4SM_OPM_CYCLIC_SYNC_TORQUE = new EnumEntry(0x0000000A, "C4SM_OPM_CYCLIC_SYNC_TORQUE", entryList, Definition);
                entryList.Add(C4SM_OPM_CYCLIC_SYNC_TORQUE);
            }
        }



        /*<EnumConst Name="C4SM_SUB_IDLE" Value="0" />*/
        /*<EnumConst Name="C4SM_SUB_ACTIVE" Value="1" />*/
        /*<EnumConst Name="C4SM_SUB_HALTED" Value="2" />*/
        /*<EnumConst Name="C4SM_SUB_HALTIDLE" Value="3" />*/
        /*<EnumConst Name="C4SM_SUB_INIT" Value="4" />*/
        public static partial class C4smSubState
        {
            /// <summary>
            /// The block comments above list the values 0 through 4 for these five entries. As
            /// get-only auto-properties, they can only be assigned during C4smSubState's static
            /// initialization.
            /// </summary>
            public static EnumEntry C4SM_SUB_IDLE { get; }
            public static EnumEntry C4SM_SUB_ACTIVE { get; }
            public static EnumEntry C4SM_SUB_HALTED { get; }
            public static EnumEntry C4SM_SUB_HALTIDLE { get; }
            public static EnumEntry C4SM_SUB_INIT { get; }
            /// <summary>
            /// In every other class here, Definition is assigned before any entry is created,
            /// because entries take it as their definition argument.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
