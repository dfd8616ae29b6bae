/*
 * Defines nested static classes, each publishing a fixed set of named EnumEntry values and one
 * EnumDefinition describing that set. The static constructors all build these in the same order.
 * They create a new List<EnumEntry>, then the EnumDefinition that receives it, and then one
 * EnumEntry per value, given its number, its name, the list and the definition, and appended to
 * the list right after it is built. The runtime runs each constructor once, on first access to any
 * static member of its class, so callers just read the properties. Numbers start at zero and rise
 * by one in append order, so in each of these constructors an entry's list position equals its
 * number, and the ids passed to EnumDefinition rise by one per class, from 1061 to 1068.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    #region namespaces
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
    #endregion

    /// <summary>
    /// Generated enumerations
    /// </summary>
    public static partial class Enumerations
    {
        public static partial class FpgaLoaderState
        {
            /// <summary>
            /// Runs once, on the first access to any static member of FpgaLoaderState, and assigns
            /// its seven entries, numbered 0 to 6, plus Definition. Get-only static auto-properties
            /// like these can be assigned only from a static constructor.
            /// </summary>
            static FpgaLoaderState()
            {
                // A fresh list per enumeration keeps each class's entries apart; this same list
                // object goes to EnumDefinition and to every EnumEntry call below.
                var entries = new List<EnumEntry>();
                // Definition is set before any entry is built because each EnumEntry call below
                // passes it. With the order swapped, every entry would receive null, the default
                // of an unassigned static property. After the list come the id 1061, the class
                // name as a string, and the values 4, false, null and FileSourceEnum.xmlEntry,
                // which recur unchanged in every constructor of this file.
                Definition = new EnumDefinition(entries, 1061, "FpgaLoaderState", 4, false, null, FileSourceEnum.xmlEntry);
                FLO_STATE_UNCONFIGURED = new EnumEntry(0, "FLO_STATE_UNCONFIGURED", entries, Definition);
                // Appending is a separate step that follows each construction straight away, so
                // list order matches numbering: FLO_STATE_UNCONFIGURED, value 0, becomes item 0.
                entries.Add(FLO_STATE_UNCONFIGURED);
                FLO_STATE_INIT_B_TIMEOUT = new EnumEntry(1, "FLO_STATE_INIT_B_TIMEOUT", entries, Definition);
                entries.Add(FLO_STATE_INIT_B_TIMEOUT);
                FLO_STATE_DONE_B_TIMEOUT = new EnumEntry(2, "FLO_STATE_DONE_B_TIMEOUT", entries, Definition);
                entries.Add(FLO_STATE_DONE_B_TIMEOUT);
                FLO_STATE_CRC_ERROR = new EnumEntry(3, "FLO_STATE_CRC_ERROR", entries, Definition);
                entries.Add(FLO_STATE_CRC_ERROR);
                FLO_STATE_IMAGE_MISSING = new EnumEntry(4, "FLO_STATE_IMAGE_MISSING", entries, Definition);
                entries.Add(FLO_STATE_IMAGE_MISSING);
                FLO_STATE_FILESYSTEM_ERROR = new EnumEntry(5, "FLO_STATE_FILESYSTEM_ERROR", entries, Definition);
                entries.Add(FLO_STATE_FILESYSTEM_ERROR);
                // Highest value, 6, appended last, so the list ends with seven items.
                FLO_STATE_CONFIGURED = new EnumEntry(6, "FLO_STATE_CONFIGURED", entries, Definition);
                entries.Add(FLO_STATE_CONFIGURED);
            }
        }

        /// <summary>
        /// Two entries, EnDat21 with 0 and EnDat22 with 1, both assigned by the static constructor
        /// below.
        /// </summary>
        public static class EnDatVersion
        {
            #region entries
            /// <summary>
            /// <para/>EnDat version 2.1
            /// </summary>
            public static EnumEntry EnDat21 { get; }

            /// <summary>
            /// <para/>EnDat version 2.2
            /// </summary>
            public static EnumEntry EnDat22 { get; }

            #endregion
            /// <summary>
            /// Get-only auto-property: callers cannot replace it, and the static constructor
            /// assigns it once, before any entry exists.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            /// <summary>
            /// Same build order as the other constructors here: list, then definition, then each
            /// entry constructed and appended in turn.
            /// </summary>
            static EnDatVersion()
            {
                var entries = new List<EnumEntry>();
                // Id 1062, one above FpgaLoaderState's 1061; the name string matches the class
                // name, as it does in each constructor here.
                Definition = new EnumDefinition(entries, 1062, "EnDatVersion", 4, false, null, FileSourceEnum.xmlEntry);
                EnDat21 = new EnumEntry(0, "EnDat21", entries, Definition);
                entries.Add(EnDat21);
                EnDat22 = new EnumEntry(1, "EnDat22", entries, Definition);
                entries.Add(EnDat22);
            }
        }

        /// <summary>
        /// Holds a single entry, so its list ends up with exactly one item.
        /// </summary>
        public static class BrakeType
        {
            #region entries
            /// <summary>
            /// <para/>No holding brake
            /// </summary>
            public static EnumEntry BT_NO_BRAKE { get; }

            #endregion
            public static EnumDefinition Definition
            {
                get;
            }

            static BrakeType()
            {
                var entries = new List<EnumEntry>();
                // Id 1063. Even with one entry the definition is created first, since
                // BT_NO_BRAKE's constructor call needs it.
                Definition = new EnumDefinition(entries, 1063, "BrakeType", 4, false, null, FileSourceEnum.xmlEntry);
                BT_NO_BRAKE = new EnumEntry(0, "BT_NO_BRAKE", entries, Definition);
                entries.Add(BT_NO_BRAKE);
            }
        }

        /// <summary>
        /// The largest enumeration in this file: sixteen entries numbered 0 to 15.
        /// </summary>
        public static class Enci_EncoderTypes
        {
            #region entries
            /// <summary>
            /// <para/>undefined
            /// </summary>
            public static EnumEntry Enci_Undefined { get; }

            /// <summary>
            /// <para/>Encoder SEK 37, rotary
            /// </summary>
            public static EnumEntry Enci_SEK37 { get; }

            /// <summary>
            /// <para/>Encoder SEL 37, linear
            /// </summary>
            public static EnumEntry Enci_SEL37 { get; }

            /// <summary>
            /// <para/>Encoder SKM 36, rotary
            /// </summary>
            public static EnumEntry Enci_SKM36 { get; }

            /// <summary>
            /// <para/>Encoder SKS 36, rotary
            /// </summary>
            public static EnumEntry Enci_SKS36 { get; }

            /// <summary>
            /// <para/>Encoder EBI 1135, rotary
            /// </summary>
            public static EnumEntry Enci_EBI_1135 { get; }

            /// <summary>
            /// <para/>Encoder ECI 1118, rotary
            /// </summary>
            public static EnumEntry Enci_ECI_1118 { get; }

            /// <summary>
            /// <para/>Encoder ECI 1119, rotary
            /// </summary>
            public static EnumEntry Enci_ECI_1119 { get; }

            /// <summary>
            /// <para/>Encoder ECN 1113, rotary
            /// </summary>
            public static EnumEntry Enci_ECN_1113 { get; }

            /// <summary>
            /// <para/>Encoder ECN 1123, rotary
            /// </summary>
            public static EnumEntry Enci_ECN_1123 { get; }

            /// <summary>
            /// <para/>Encoder EQI 1131, rotary
            /// </summary>
            public static EnumEntry Enci_EQI_1131 { get; }

            /// <summary>
            /// <para/>Encoder EQN 1125, rotary
            /// </summary>
            public static EnumEntry Enci_EQN_1125 { get; }

            /// <summary>
            /// <para/>Encoder EQN 1135, rotary
            /// </summary>
            public static EnumEntry Enci_EQN_1135 { get; }

            /// <summary>
            /// <para/>SSI encoder based on Hengstler AC58+BiSS interpolator
            /// </summary>
            public static EnumEntry Enci_MHM_BissC_1 { get; }

            /// <summary>
            /// <para/>SSI encoder based on Renishaw ML50A
            /// </summary>
            public static EnumEntry Enci_SAR_ML50A { get; }

            /// <summary>
            /// <para/>SSI encoder based on Renishaw MX50A
            /// </summary>
            public static EnumEntry Enci_MAR_MX50A { get; }

            #endregion
            /// <summary>
            /// Assigned in the static constructor before the first of the sixteen entries, so every
            /// entry is built with a non-null definition.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }

            /// <summary>
            /// Entries are created in the same order as the property declarations above, each
            /// number one more than the last, so the number doubles as the list index.
            /// </summary>
            static Enci_EncoderTypes()
            {
                var entries = new List<EnumEntry>();
                // Id 1064, with the same trailing arguments as every other class here.
                Definition = new EnumDefinition(entries, 1064, "Enci_EncoderTypes", 4, false, null, FileSourceEnum.xmlEntry);
                // Enci_Undefined takes value 0 and becomes the first list item.
                Enci_Undefined = new EnumEntry(0, "Enci_Undefined", entries, Definition);
                entries.Add(Enci_Undefined);
                Enci_SEK37 = new EnumEntry(1, "Enci_SEK37", entries, Definition);
                entries.Add(Enci_SEK37);
                Enci_SEL37 = new EnumEntry(2, "Enci_SEL37", entries, Definition);
                entries.Add(Enci_SEL37);
                Enci_SKM36 = new EnumEntry(3, "Enci_SKM36", entries, Definition);
                entries.Add(Enci_SKM36);
                Enci_SKS36 = new EnumEntry(4, "Enci_SKS36", entries, Definition);
                entries.Add(Enci_SKS36);
                Enci_EBI_1135 = new EnumEntry(5, "Enci_EBI_1135", entries, Definition);
                entries.Add(Enci_EBI_1135);
                Enci_ECI_1118 = new EnumEntry(6, "Enci_ECI_1118", entries, Definition);
                entries.Add(Enci_ECI_1118);
                Enci_ECI_1119 = new EnumEntry(7, "Enci_ECI_1119", entries, Definition);
                entries.Add(Enci_ECI_1119);
                Enci_ECN_1113 = new EnumEntry(8, "Enci_ECN_1113", entries, Definition);
                entries.Add(Enci_ECN_1113);
                Enci_ECN_1123 = new EnumEntry(9, "Enci_ECN_1123", entries, Definition);
                entries.Add(Enci_ECN_1123);
                Enci_EQI_1131 = new EnumEntry(10, "Enci_EQI_1131", entries, Definition);
                entries.Add(Enci_EQI_1131);
                Enci_EQN_1125 = new EnumEntry(11, "Enci_EQN_1125", entries, Definition);
                entries.Add(Enci_EQN_1125);
                Enci_EQN_1135 = new EnumEntry(12, "Enci_EQN_1135", entries, Definition);
                entries.Add(Enci_EQN_1135);
                // Value 13 lands at index 13 only because exactly thirteen appends precede it.
                // Leaving out or moving an earlier append would break the match between number and
                // position.
                Enci_MHM_BissC_1 = new EnumEntry(13, "Enci_MHM_BissC_1", entries, Definition);
                entries.Add(Enci_MHM_BissC_1);
                Enci_SAR_ML50A = new EnumEntry(14, "Enci_SAR_ML50A", entries, Definition);
                entries.Add(Enci_SAR_ML50A);
                // Last append: value 15 at index 15, leaving sixteen items in the list.
                Enci_MAR_MX50A = new EnumEntry(15, "Enci_MAR_MX50A", entries, Definition);
                entries.Add(Enci_MAR_MX50A);
            }
        }

        /// <summary>
        /// Three entries, numbered 0 to 2 in declaration order.
        /// </summary>
        public static class AxisSetup
        {
            #region entries
            /// <summary>
            /// <para/>Configuration for single axis
            /// </summary>
            public static EnumEntry AS_SingleAxis { get; }

            /// <summary>
            /// <para/>Configuration for axis as slave connected to guide axis
            /// </summary>
            public static EnumEntry AS_GuidedAxis { get; }

            /// <summary>
            /// <para/>Configuration for synchronized axis
            /// </summary>
            public static EnumEntry AS_SynchronizedAxis { get; }

            #endregion
            public static EnumDefinition Definition
            {
                get;
            }

            /// <summary>
            /// Builds the three entries in order, so AS_SingleAxis is item 0 and
            /// AS_SynchronizedAxis item 2.
            /// </summary>
            static AxisSetup()
            {
                var entries = new List<EnumEntry>();
                // Id 1065.
                Definition = new EnumDefinition(entries, 1065, "AxisSetup", 4, false, null, FileSourceEnum.xmlEntry);
                AS_SingleAxis = new EnumEntry(0, "AS_SingleAxis", entries, Definition);
                entries.Add(AS_SingleAxis);
                AS_GuidedAxis = new EnumEntry(1, "AS_GuidedAxis", entries, Definition);
                entries.Add(AS_GuidedAxis);
                AS_SynchronizedAxis = new EnumEntry(2, "AS_SynchronizedAxis", entries, Definition);
                entries.Add(AS_SynchronizedAxis);
            }
        }

        /// <summary>
        /// Three entries; the selection of both brakes is a value of its own rather than a
        /// combination of the other two.
        /// </summary>
        public static class BMSelector
        {
            #region entries
            /// <summary>
            /// <para/>Operate on holding brake 1
            /// </summary>
            public static EnumEntry BM_BRAKE_ONE { get; }

            /// <summary>
            /// <para/>Operate on holding brake 2
            /// </summary>
            public static EnumEntry BM_BRAKE_TWO { get; }

            /// <summary>
            /// <para/>Operate on both holding brakes
            /// </summary>
            public static EnumEntry BM_BRAKE_ALL { get; }

            #endregion
            public static EnumDefinition Definition
            {
                get;
            }

            static BMSelector()
            {
                var entries = new List<EnumEntry>();
                // Id 1066. BM_BRAKE_ALL below gets 2, a separate number, not a combination of the
                // values 0 and 1 of the single-brake entries.
                Definition = new EnumDefinition(entries, 1066, "BMSelector", 4, false, null, FileSourceEnum.xmlEntry);
                BM_BRAKE_ONE = new EnumEntry(0, "BM_BRAKE_ONE", entries, Definition);
                entries.Add(BM_BRAKE_ONE);
                BM_BRAKE_TWO = new EnumEntry(1, "BM_BRAKE_TWO", entries, Definition);
                entries.Add(BM_BRAKE_TWO);
                BM_BRAKE_ALL = new EnumEntry(2, "BM_BRAKE_ALL", entries, Definition);
                entries.Add(BM_BRAKE_ALL);
            }
        }

        public static class IdentifyStates
        {
            #region entries
            /// <summary>
            /// <para/>Do not blink with the device LED
            /// </summary>
            public static EnumEntry Identify_Off { get; }

            /// <summary>
            /// <para/>Blink with the device LED
            /// </summary>
            public static EnumEntry Identify_On { get; }

            /// <summary>
            /// <para/>Standard identify state of device LED with 1Hz blinking  - Read-only, do not write this value. Not supported for all hardware components.
            /// </summary>
            public static EnumEntry Identify_Standard { get; }

            #endregion
            public static EnumDefinition Definition
            {
                get;
            }

            /// <summary>
            /// Three entries, numbered 0 to 2, appended in the order Off, On, Standard.
            /// </summary>
            static IdentifyStates()
            {
                var entries = new List<EnumEntry>();
                // Id 1067.
                Definition = new EnumDefinition(entries, 1067, "IdentifyStates", 4, false, null, FileSourceEnum.xmlEntry);
                Identify_Off = new EnumEntry(0, "Identify_Off", entries, Definition);
                entries.Add(Identify_Off);
                Identify_On = new EnumEntry(1, "Identify_On", entries, Definition);
                entries.Add(Identify_On);
                // Value 2, built and appended exactly like the two entries before it; nothing in
                // this constructor sets it apart.
                Identify_Standard = new EnumEntry(2, "Identify_Standard", entries, Definition);
                entries.Add(Identify_Standard);
            }
        }

        /// <summary>
        /// Two entries, LedTest_Off with 0 and LedTest_On with 1.
        /// </summary>
        public static class LedTestStates
        {
            #region entries
            /// <summary>
            /// <para/>Test of device LED is not active
            /// </summary>
            public static EnumEntry LedTest_Off { get; }

            /// <summary>
            /// <para/>Test of device LED is active
            /// </summary>
            public static EnumEntry LedTest_On { get; }

            #endregion
            public static EnumDefinition Definition
            {
                get;
            }

            /// <summary>
            /// Runs once on first access and fills the two entries and Definition in the shared
            /// build order.
            /// </summary>
            static LedTestStates()
            {
                var entries = new List<EnumEntry>();
                // Id 1068, the highest passed in this file.
                Definition = new EnumDefinition(entries, 1068, "LedTestStates", 4, false, null, FileSourceEnum.xmlEntry);
                LedTest_Off = new EnumEntry(0, "LedTest_Off", entries, Definition);
                entries.Add(LedTest_Off);
                LedTest_On = new EnumEntry(1, "LedTest_On", entries, Definition);
                entries.Add(LedTest_On);
            }
        }
        public static partial class DcLinkPrechargeState
        {
            #region entries
            /// <summary>
            /// <para/>RelaisOff
            /// </summary>
            public static EnumEntry RelaisOff { get; }

            /// <summary>
            /// <para/>WaitForDcVoltage
            /// </summary>
            public static EnumEntry WaitForDcVoltage { get; }

            /// <summary>
            /// <para/>WaitForZeroCrossing
            /// </summary>
            public static EnumEntry WaitForZeroCrossing { get; }

            /// <summary>
            /// <para/>WaitForRelay
            /// </summary>
            public static EnumEntry WaitForRelay { get; }

            /// <summary>
            /// <para/>RelaisOn
            /// </summary>
            public static EnumEntry RelaisOn { get; }

            /// <summary>
            /// <para/>WaitForPrechargeTime
            /// </summary>
            public static EnumEntry WaitForPrechargeTime { get; }
            #endregion
            /// <summary>
            /// Get-only like every Definition here, so only a static constructor of
            /// DcLinkPrechargeState can assign it. The six entry properties above are likewise
            /// get-only and read null until assigned.
            /// </summary>
            public static EnumDefinition Definition
            {
                get;
            }
        }
    }
}
