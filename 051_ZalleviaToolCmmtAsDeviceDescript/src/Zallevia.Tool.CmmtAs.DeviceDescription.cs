/*
 * Defines enumeration-like tables as static classes whose members are EnumEntry objects grouped
 * under one EnumDefinition per class. Each static constructor creates a fresh List<EnumEntry>,
 * builds the EnumDefinition from that list and fixed arguments, then creates every entry from its
 * numeric value, a name string, the same list and the definition, appending each entry right after
 * it is made. The definition has to exist before any entry can receive it, so inside each
 * constructor the definition always comes first and the entries follow. The runtime runs each
 * static constructor once, before the first access to any static member of its class.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        
        public static partial class PDTelegram
        {
            /// <summary>
            /// Runs once, on first access to any static member of PDTelegram; each entry assigned
            /// below is a static property that gets its value only here.
            /// </summary>
            static PDTelegram()
            {
                // The same list instance is handed to the definition and to every entry, and it is
                // filled only after the definition exists, so it is still empty when the
                // definition is constructed.
                var entries = new List<EnumEntry>();
// Created before any entry because each EnumEntry receives Definition; moving this line lower
// would pass null to those constructors, since the static property would still be unassigned.
Definition = new EnumDefinition(entries, 1099u, "PDTelegram", 2u, false, null, FileSourceEnum.Common);
// Each entry is constructed, then appended, so list order is the order of these lines; the name
// string repeats the property name and has to be kept in step by hand if the property is renamed.
PDTelegram_1 = new EnumEntry(1, "PDTelegram_1", entries, Definition);
entries.Add(PDTelegram_1);
PDTelegram_2 = new EnumEntry(2, "PDTelegram_2", entries, Definition);
entries.Add(PDTelegram_2);
PDTelegram_3 = new EnumEntry(3, "PDTelegram_3", entries, Definition);
entries.Add(PDTelegram_3);
PDTelegram_4 = new EnumEntry(4, "PDTelegram_4", entries, Definition);
entries.Add(PDTelegram_4);
PDTelegram_5 = new EnumEntry(5, "PDTelegram_5", entries, Definition);
entries.Add(PDTelegram_5);
PDTelegram_6 = new EnumEntry(6, "PDTelegram_6", entries, Definition);
entries.Add(PDTelegram_6);
PDTelegram_7 = new EnumEntry(7, "PDTelegram_7", entries, Definition);
entries.Add(PDTelegram_7);
// Value 8 has no entry, so from here list index and value differ: PDTelegram_9 sits at index 7 and
// PDTelegram_102 at index 8.
PDTelegram_9 = new EnumEntry(9, "PDTelegram_9", entries, Definition);
entries.Add(PDTelegram_9);
PDTelegram_102 = new EnumEntry(102, "PDTelegram_102", entries, Definition);
entries.Add(PDTelegram_102);
PDTelegram_103 = new EnumEntry(103, "PDTelegram_103", entries, Definition);
entries.Add(PDTelegram_103);
PDTelegram_105 = new EnumEntry(105, "PDTelegram_105", entries, Definition);
entries.Add(PDTelegram_105);
PDTelegram_106 = new EnumEntry(106, "PDTelegram_106", entries, Definition);
entries.Add(PDTelegram_106);
PDTelegram_111 = new EnumEntry(111, "PDTelegram_111", entries, Definition);
entries.Add(PDTelegram_111);
PDTelegram_910 = new EnumEntry(910, "PDTelegram_910", entries, Definition);
entries.Add(PDTelegram_910);
// Value 999 falls between 910 and 65534, so the list stays in ascending value order.
PDUserDefinedTelegram = new EnumEntry(999, "PDUserDefinedTelegram", entries, Definition);
entries.Add(PDUserDefinedTelegram);
// The two highest values close the list; with 17 entries in all, the last index, 16, holds 65535.
PDTelegram_None = new EnumEntry(65534, "PDTelegram_None", entries, Definition);
entries.Add(PDTelegram_None);
PDTelegram_MAP = new EnumEntry(65535, "PDTelegram_MAP", entries, Definition);
entries.Add(PDTelegram_MAP);
}
        }
        
        /// <summary>
        /// Four-entry table with contiguous values 0 to 3, so each entry's list index equals its
        /// value; for example C4SM_PPSUB_HALTED has value 2 at index 2.
        /// </summary>
        public static class C4smPPSubState
        {
            /// <summary>
            /// Get-only static auto-property, so it can be set only by the static constructor of
            /// this class, which finishes before any outside code reads it.
            /// </summary>
            public static EnumEntry C4SM_PPSUB_IDLE { get; }
            
            public static EnumEntry C4SM_PPSUB_ACTIVE { get; }
            
            public static EnumEntry C4SM_PPSUB_HALTED { get; }
            
            public static EnumEntry C4SM_PPSUB_HALTIDLE { get; }
            
            /// <summary>
            /// One definition shared by all four entries of this class; the static constructor
            /// assigns it first.
            /// </summary>
            public static EnumDefinition Definition { get; }
            
            static C4smPPSubState()
            {
                // A new list per class, so entries of different tables never share a list.
                var entries = new List<EnumEntry>();
// The trailing arguments (false, null, FileSourceEnum.Common) are the same as in the PDTelegram
// definition; only the two numbers and the name string change from table to table.
Definition = new EnumDefinition(entries, 1100u, "C4smPPSubState", 4u, false, null, FileSourceEnum.Common);
C4SM_PPSUB_IDLE = new EnumEntry(0, "C4SM_PPSUB_IDLE", entries, Definition);
entries.Add(C4SM_PPSUB_IDLE);
C4SM_PPSUB_ACTIVE = new EnumEntry(1, "C4SM_PPSUB_ACTIVE", entries, Definition);
entries.Add(C4SM_PPSUB_ACTIVE);
C4SM_PPSUB_HALTED = new EnumEntry(2, "C4SM_PPSUB_HALTED", entries, Definition);
entries.Add(C4SM_PPSUB_HALTED);
C4SM_PPSUB_HALTIDLE = new EnumEntry(3, "C4SM_PPSUB_HALTIDLE", entries, Definition);
entries.Add(C4SM_PPSUB_HALTIDLE);
}
        }
        
        /// <summary>
        /// Three entries with a gap: values 0 and 1, then 254, so PD_AC4_IDLE is at list index 2
        /// while its value is 254.
        /// </summary>
        public static class PDAC4State
        {
            public static EnumEntry PD_AC4_ACTIVE { get; }
            
            public static EnumEntry PD_AC4_HOME { get; }
            
            public static EnumEntry PD_AC4_IDLE { get; }
            
            public static EnumDefinition Definition { get; }
            
            static PDAC4State()
            {
                var entries = new List<EnumEntry>();
// Built before the entries for the same reason as in the other tables: each entry constructor
// takes Definition as an argument.
Definition = new EnumDefinition(entries, 1101u, "PDAC4State", 4u, false, null, FileSourceEnum.Common);
PD_AC4_ACTIVE = new EnumEntry(0, "PD_AC4_ACTIVE", entries, Definition);
entries.Add(PD_AC4_ACTIVE);
PD_AC4_HOME = new EnumEntry(1, "PD_AC4_HOME", entries, Definition);
entries.Add(PD_AC4_HOME);
// Nothing between 2 and 253 is defined here, so only these three values belong to this table.
PD_AC4_IDLE = new EnumEntry(254, "PD_AC4_IDLE", entries, Definition);
entries.Add(PD_AC4_IDLE);
}
        }
        
        /// <summary>
        /// Ten entries with values 0 to 9 in declaration order; DmaIrq takes 0, so each ProcessN
        /// has value N + 1, for example Process3 is 4, and FITrj ends the list at 9.
        /// </summary>
        public static class ProcessIdType
        {
            public static EnumEntry DmaIrq { get; }
            
            public static EnumEntry Process0 { get; }
            
            public static EnumEntry Process1 { get; }
            
            public static EnumEntry Process2 { get; }
            
            public static EnumEntry Process3 { get; }
            
            public static EnumEntry Process4 { get; }
            
            public static EnumEntry Process5 { get; }
            
            public static EnumEntry Process6 { get; }
            
            public static EnumEntry Process7 { get; }
            
            public static EnumEntry FITrj { get; }
            
            public static EnumDefinition Definition { get; }
            
            static ProcessIdType()
            {
                var entries = new List<EnumEntry>();
// Passes 1452u where the preceding three tables used the consecutive numbers 1099u to 1101u; the
// other arguments follow the same pattern as those tables.
Definition = new EnumDefinition(entries, 1452u, "ProcessIdType", 4u, false, null, FileSourceEnum.Common);
DmaIrq = new EnumEntry(0, "DmaIrq", entries, Definition);
entries.Add(DmaIrq);
// From here to Process7 the digit in the name is one less than the entry's value, so the name does
// not give the value directly.
Process0 = new EnumEntry(1, "Process0", entries, Definition);
entries.Add(Process0);
Process1 = new EnumEntry(2, "Process1", entries, Definition);
entries.Add(Process1);
Process2 = new EnumEntry(3, "Process2", entries, Definition);
entries.Add(Process2);
Process3 = new EnumEntry(4, "Process3", entries, Definition);
entries.Add(Process3);
Process4 = new EnumEntry(5, "Process4", entries, Definition);
entries.Add(Process4);
Process5 = new EnumEntry(6, "Process5", entries, Definition);
entries.Add(Process5);
Process6 = new EnumEntry(7, "Process6", entries, Definition);
entries.Add(Process6);
Process7 = new EnumEntry(8, "Process7", entries, Definition);
entries.Add(Process7);
// Last entry; a new entry appended after it keeps the values contiguous only if it takes 10.
FITrj = new EnumEntry(9, "FITrj", entries, Definition);
entries.Add(FITrj);
}
        }
        
        public static partial class PhysicalGpioChannelId
        {
            /// <summary>
            /// Entries are get-only static auto-properties, which C# lets only a static constructor
            /// or initializer of this class assign; this declaration lists 39 INP_ members followed
            /// by 38 OUT_ members.
            /// </summary>
            public static EnumEntry INP_DRIVE_ENABLE { get; }
            
            public static EnumEntry INP_LIM0_IN { get; }
            
            public static EnumEntry INP_LIM1_IN { get; }
            
            public static EnumEntry INP_FW_BOOT_STOP { get; }
            
            public static EnumEntry INP_PWM_ERROR0 { get; }
            
            public static EnumEntry INP_PWM_ERROR1 { get; }
            
            public static EnumEntry INP_ERROR_QUIT { get; }
            
            public static EnumEntry INP_REF_SWITCH_A { get; }
            
            public static EnumEntry INP_REF_SWITCH_B { get; }
            
            public static EnumEntry INP_POS_CAP0 { get; }
            
            public static EnumEntry INP_POS_CAP1 { get; }
            
            public static EnumEntry INP_SAFETY_SYNC0 { get; }
            
            public static EnumEntry INP_SAFETY_SYNC1 { get; }
            
            public static EnumEntry INP_SAFETY_SIN0_A { get; }
            
            public static EnumEntry INP_SAFETY_SIN0_B { get; }
            
            public static EnumEntry INP_SAFETY_SIN1_A { get; }
            
            public static EnumEntry INP_SAFETY_SIN1_B { get; }
            
            public static EnumEntry INP_SAFETY_SIN2_A { get; }
            
            public static EnumEntry INP_SAFETY_SIN2_B { get; }
            
            public static EnumEntry INP_SAFETY_SIN3_A { get; }
            
            public static EnumEntry INP_SAFETY_SIN3_B { get; }
            
            public static EnumEntry INP_SAFETY_SIN_OUT0 { get; }
            
            public static EnumEntry INP_SAFETY_SIN_OUT1 { get; }
            
            public static EnumEntry INP_SAFETY_SIN_OUT2 { get; }
            
            public static EnumEntry INP_SAFETY_SIN_OUT3 { get; }
            
            public static EnumEntry INP_SAFETY_SIN_STO_HS { get; }
            
            public static EnumEntry INP_SAFETY_BR_EXT_FB { get; }
            
            public static EnumEntry INP_SAFETY_SIN_STO_LS { get; }
            
            public static EnumEntry INP_SAFETY_SIN4 { get; }
            
            public static EnumEntry INP_FPGA_INT1 { get; }
            
            public static EnumEntry INP_FPGA_INT2 { get; }
            
            public static EnumEntry INP_ETH_IRQ { get; }
            
            public static EnumEntry INP_FPGA_INIT_B { get; }
            
            public static EnumEntry INP_COM_READY { get; }
            
            public static EnumEntry INP_FPGA_CONFIG_DONE { get; }
            
            public static EnumEntry INP_EXT_SWITCH_FM4_IN { get; }
            
            public static EnumEntry INP_SAFETY_BR_FB { get; }
            
            public static EnumEntry INP_DISPLAY_DETECT { get; }
            
            public static EnumEntry INP_PS_ERR_FM4_IN { get; }
            
            /// <summary>
            /// First of the OUT_ group; every property above it is prefixed INP_ and every one from
            /// here down is prefixed OUT_.
            /// </summary>
            public static EnumEntry OUT_DRIVE_READY { get; }
            
            public static EnumEntry OUT_POWER_FAIL3V3 { get; }
            
            public static EnumEntry OUT_SYNC_STEPPER_DIR { get; }
            
            public static EnumEntry OUT_SAFETY_SYNC0_SUC { get; }
            
            public static EnumEntry OUT_SAFETY_SYNC1_SUC { get; }
            
            public static EnumEntry OUT_POS_TRG0 { get; }
            
            public static EnumEntry OUT_POS_TRG1 { get; }
            
            public static EnumEntry OUT_POWER_STAGE_ENABLE { get; }
            
            public static EnumEntry OUT_IRQ2_PD_RTE { get; }
            
            public static EnumEntry OUT_IRQ2_MBOX_RTE { get; }
            
            public static EnumEntry OUT_RELAIS_ZK { get; }
            
            public static EnumEntry OUT_FAN { get; }
            
            public static EnumEntry OUT_BREMS_CHOPPER { get; }
            
            public static EnumEntry OUT_LED_STAT_GN { get; }
            
            public static EnumEntry OUT_LED_STAT_RED { get; }
            
            public static EnumEntry OUT_LED_POW_GN { get; }
            
            public static EnumEntry OUT_LED_POW_RED { get; }
            
            public static EnumEntry OUT_LED_SAFETY_GN { get; }
            
            public static EnumEntry OUT_LED_SAFETY_RED { get; }
            
            public static EnumEntry OUT_LED_APP_GN { get; }
            
            public static EnumEntry OUT_LED_APP_RED { get; }
            
            public static EnumEntry OUT_ENC1_A_CLK_SEL { get; }
            
            public static EnumEntry OUT_ENC1_CLK_FM4_OUT { get; }
            
            public static EnumEntry OUT_ENC2_A_CLK_SEL { get; }
            
            public static EnumEntry OUT_ENC2_N_DATA_SEL { get; }
            
            public static EnumEntry OUT_ENC2_CLK_FM4_OUT { get; }
            
            public static EnumEntry OUT_SYNC_A_RCV_EN { get; }
            
            public static EnumEntry OUT_SYNC_A_TXD_EN { get; }
            
            public static EnumEntry OUT_SYNC_B_RCV_EN { get; }
            
            public static EnumEntry OUT_SYNC_B_TXD_EN { get; }
            
            public static EnumEntry OUT_SYNC_N_RCV_EN { get; }
            
            public static EnumEntry OUT_SYNC_N_TXD_EN { get; }
            
            public static EnumEntry OUT_SAFE_NBR_EXT_FM4 { get; }
            
            public static EnumEntry OUT_SAFE_STO_FM4 { get; }
            
            public static EnumEntry OUT_SAFE_SBC_FM4 { get; }
            
            public static EnumEntry OUT_SAFE_N24V_MS_FM4 { get; }
            
            public static EnumEntry OUT_SAFETY_SOUT0 { get; }
            
            /// <summary>
            /// Last declared property; it closes the OUT_ group, which begins at OUT_DRIVE_READY.
            /// </summary>
            public static EnumEntry OUT_SAFETY_SOUT1 { get; }
        }
    }
}
