/*
 * Builds fixed sets of named, numbered entries for several enumerations. Each enumeration is a
 * static class whose static constructor creates one EnumDefinition and then one EnumEntry per
 * named value. Every constructor follows the same order: make an empty list, create the definition
 * around that list, then create each entry with a reference to both the list and the definition
 * and append it. The runtime runs each static constructor once, before the first use of any static
 * member of that class, so all entries of an enumeration exist as soon as any one of them is read.
 * Values start at zero and rise by one in declaration order.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class Enci_EncoderTypes
        {
            /// <summary>
            /// The encoder entries declared here get values 3 to 12. Values 0 to 2 go to
            /// Enci_Undefined, Enci_SEK37 and Enci_SEL37, which the same constructor also assigns.
            /// </summary>
            public static EnumEntry Enci_SKM36 { get; }
            public static EnumEntry Enci_SKS36 { get; }
            public static EnumEntry Enci_EBI_1135 { get; }
            public static EnumEntry Enci_ECI_1118 { get; }
            public static EnumEntry Enci_ECI_1119 { get; }
            public static EnumEntry Enci_ECN_1113 { get; }
            public static EnumEntry Enci_ECN_1123 { get; }
            public static EnumEntry Enci_EQI_1131 { get; }
            public static EnumEntry Enci_EQN_1125 { get; }
            public static EnumEntry Enci_EQN_1135 { get; }

            /// <summary>
            /// Shared description of the whole enumeration. Every entry of this class is
            /// constructed with a reference to it.
            /// </summary>
            public static EnumDefinition Definition { get; }
            /// <summary>
            /// Each entry is appended right after it is made, and values run 0 to 12 without gaps,
            /// so the entry with value n sits at index n of the list. For example, Enci_SKM36 has
            /// value 3 and is the fourth element.
            /// </summary>
            static Enci_EncoderTypes()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                // The definition must exist before any entry, since every EnumEntry constructor
                // takes it; built later, the entries would receive null, the default of an
                // unassigned static property. The first argument is 1064 here, and the following
                // classes pass 1065 through 1069 in order; the other arguments are the same in
                // every class.
                Definition = new EnumDefinition(enumEntries, 1064, "Enci_EncoderTypes", 4, false, FileSourceEnum.XmlDefinedInternal);
                // Each entry gets its value, a name string equal to its property name, the shared
                // list and the definition. Although the list is passed to the constructor, the
                // entry is still appended explicitly on the next line.
                Enci_Undefined = new EnumEntry(0, "Enci_Undefined", enumEntries, Definition);
                enumEntries.Add(Enci_Undefined);
                Enci_SEK37 = new EnumEntry(1, "Enci_SEK37", enumEntries, Definition);
                enumEntries.Add(Enci_SEK37);
                Enci_SEL37 = new EnumEntry(2, "Enci_SEL37", enumEntries, Definition);
                enumEntries.Add(Enci_SEL37);
                Enci_SKM36 = new EnumEntry(3, "Enci_SKM36", enumEntries, Definition);
                enumEntries.Add(Enci_SKM36);
                Enci_SKS36 = new EnumEntry(4, "Enci_SKS36", enumEntries, Definition);
                enumEntries.Add(Enci_SKS36);
                Enci_EBI_1135 = new EnumEntry(5, "Enci_EBI_1135", enumEntries, Definition);
                enumEntries.Add(Enci_EBI_1135);
                Enci_ECI_1118 = new EnumEntry(6, "Enci_ECI_1118", enumEntries, Definition);
                enumEntries.Add(Enci_ECI_1118);
                Enci_ECI_1119 = new EnumEntry(7, "Enci_ECI_1119", enumEntries, Definition);
                enumEntries.Add(Enci_ECI_1119);
                Enci_ECN_1113 = new EnumEntry(8, "Enci_ECN_1113", enumEntries, Definition);
                enumEntries.Add(Enci_ECN_1113);
                Enci_ECN_1123 = new EnumEntry(9, "Enci_ECN_1123", enumEntries, Definition);
                enumEntries.Add(Enci_ECN_1123);
                Enci_EQI_1131 = new EnumEntry(10, "Enci_EQI_1131", enumEntries, Definition);
                enumEntries.Add(Enci_EQI_1131);
                Enci_EQN_1125 = new EnumEntry(11, "Enci_EQN_1125", enumEntries, Definition);
                enumEntries.Add(Enci_EQN_1125);
                Enci_EQN_1135 = new EnumEntry(12, "Enci_EQN_1135", enumEntries, Definition);
                enumEntries.Add(Enci_EQN_1135);
            }
        }

        /// <summary>
        /// Three entries with values 0, 1 and 2 under definition number 1065, built with the same
        /// pattern as the encoder types.
        /// </summary>
        public static class AxisSetup
        {
            public static EnumEntry AS_SingleAxis { get; }
            public static EnumEntry AS_GuidedAxis { get; }
            public static EnumEntry AS_SynchronizedAxis { get; }

            public static EnumDefinition Definition { get; }
            /// <summary>
            /// Reading AxisSetup.AS_GuidedAxis first triggers this constructor. It assigns all
            /// three entries and Definition before the read returns, so the entry seen carries
            /// value 1.
            /// </summary>
            static AxisSetup()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1065, "AxisSetup", 4, false, FileSourceEnum.XmlDefinedInternal);
                AS_SingleAxis = new EnumEntry(0, "AS_SingleAxis", enumEntries, Definition);
                enumEntries.Add(AS_SingleAxis);
                AS_GuidedAxis = new EnumEntry(1, "AS_GuidedAxis", enumEntries, Definition);
                enumEntries.Add(AS_GuidedAxis);
                AS_SynchronizedAxis = new EnumEntry(2, "AS_SynchronizedAxis", enumEntries, Definition);
                enumEntries.Add(AS_SynchronizedAxis);
            }
        }

        /// <summary>
        /// Values 0 to 2 under number 1066. BM_BRAKE_ALL is simply the next value, 2, in the
        /// sequence; nothing here makes it a combination of the other two entries.
        /// </summary>
        public static class BMSelector
        {
            public static EnumEntry BM_BRAKE_ONE { get; }
            public static EnumEntry BM_BRAKE_TWO { get; }
            public static EnumEntry BM_BRAKE_ALL { get; }

            public static EnumDefinition Definition { get; }
            /// <summary>
            /// The list order BM_BRAKE_ONE, BM_BRAKE_TWO, BM_BRAKE_ALL follows the order of the Add
            /// calls, which matches their values 0, 1 and 2.
            /// </summary>
            static BMSelector()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1066, "BMSelector", 4, false, FileSourceEnum.XmlDefinedInternal);
                BM_BRAKE_ONE = new EnumEntry(0, "BM_BRAKE_ONE", enumEntries, Definition);
                enumEntries.Add(BM_BRAKE_ONE);
                BM_BRAKE_TWO = new EnumEntry(1, "BM_BRAKE_TWO", enumEntries, Definition);
                enumEntries.Add(BM_BRAKE_TWO);
                BM_BRAKE_ALL = new EnumEntry(2, "BM_BRAKE_ALL", enumEntries, Definition);
                enumEntries.Add(BM_BRAKE_ALL);
            }
        }

        /// <summary>
        /// Three states under number 1067: Identify_Off is 0, Identify_On is 1 and
        /// Identify_Standard is 2.
        /// </summary>
        public static class IdentifyStates
        {
            public static EnumEntry Identify_Off { get; }
            public static EnumEntry Identify_On { get; }
            public static EnumEntry Identify_Standard { get; }

            public static EnumDefinition Definition { get; }
            /// <summary>
            /// Reordering the Add calls would change list positions but not the values, which are
            /// fixed by the first constructor argument.
            /// </summary>
            static IdentifyStates()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1067, "IdentifyStates", 4, false, FileSourceEnum.XmlDefinedInternal);
                Identify_Off = new EnumEntry(0, "Identify_Off", enumEntries, Definition);
                enumEntries.Add(Identify_Off);
                Identify_On = new EnumEntry(1, "Identify_On", enumEntries, Definition);
                enumEntries.Add(Identify_On);
                Identify_Standard = new EnumEntry(2, "Identify_Standard", enumEntries, Definition);
                enumEntries.Add(Identify_Standard);
            }
        }

        /// <summary>
        /// The smallest set in this group, with two entries under number 1068: LedTest_Off is 0 and
        /// LedTest_On is 1.
        /// </summary>
        public static class LedTestStates
        {
            public static EnumEntry LedTest_Off { get; }
            public static EnumEntry LedTest_On { get; }

            public static EnumDefinition Definition { get; }
            /// <summary>
            /// The same build order applies even with two entries, because each entry still needs
            /// the definition first.
            /// </summary>
            static LedTestStates()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                Definition = new EnumDefinition(enumEntries, 1068, "LedTestStates", 4, false, FileSourceEnum.XmlDefinedInternal);
                LedTest_Off = new EnumEntry(0, "LedTest_Off", enumEntries, Definition);
                enumEntries.Add(LedTest_Off);
                LedTest_On = new EnumEntry(1, "LedTest_On", enumEntries, Definition);
                enumEntries.Add(LedTest_On);
            }
        }

        /// <summary>
        /// Values follow the listed order from RelaisOff at 0 to RelaisOn at 4. Only the numbering
        /// comes from this code; no order of moving between these states is enforced here.
        /// </summary>
        public static class DcLinkPrechargeState
        {
            public static EnumEntry RelaisOff { get; }
            public static EnumEntry WaitForDcVoltage { get; }
            public static EnumEntry WaitForZeroCrossing { get; }
            public static EnumEntry WaitForRelay { get; }
            public static EnumEntry RelaisOn { get; }

            public static EnumDefinition Definition { get; }
            static DcLinkPrechargeState()
            {
                List<EnumEntry> enumEntries = new List<EnumEntry>();
                // Number 1069, the last in the consecutive run that begins at 1064 in this file.
                Definition = new EnumDefinition(enumEntries, 1069, "DcLinkPrechargeState", 4, false, FileSourceEnum.XmlDefinedInternal);
                RelaisOff = new EnumEntry(0, "RelaisOff", enumEntries, Definition);
                enumEntries.Add(RelaisOff);
                WaitForDcVoltage = new EnumEntry(1, "WaitForDcVoltage", enumEntries, Definition);
                enumEntries.Add(WaitForDcVoltage);
                WaitForZeroCrossing = new EnumEntry(2, "WaitForZeroCrossing", enumEntries, Definition);
                enumEntries.Add(WaitForZeroCrossing);
                WaitForRelay = new EnumEntry(3, "WaitForRelay", enumEntries, Definition);
                enumEntries.Add(WaitForRelay);
                // RelaisOn takes the highest value, 4, and is appended last, so it is the fifth
                // list element.
                RelaisOn = new EnumEntry(4, "RelaisOn", enumEntries, Definition);
                enumEntries.Add(RelaisOn);
            }
        }

        public static partial class AutotuningMeasurementChannel
        {
            /// <summary>
            /// Get-only static auto-properties like these can be assigned only in this class's
            /// static constructor or in property initializers, across all its partial parts. The
            /// channels come in eight groups of five, and the _1 to _8 suffix marks the group.
            /// </summary>
            public static EnumEntry fftReal_1 { get; }
            public static EnumEntry fftImag_1 { get; }
            public static EnumEntry fftAbsValue_1 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_1 { get; }
            public static EnumEntry vectorActualVelocity_1 { get; }
            public static EnumEntry fftReal_2 { get; }
            public static EnumEntry fftImag_2 { get; }
            public static EnumEntry fftAbsValue_2 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_2 { get; }
            public static EnumEntry vectorActualVelocity_2 { get; }
            public static EnumEntry fftReal_3 { get; }
            public static EnumEntry fftImag_3 { get; }
            public static EnumEntry fftAbsValue_3 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_3 { get; }
            public static EnumEntry vectorActualVelocity_3 { get; }
            public static EnumEntry fftReal_4 { get; }
            public static EnumEntry fftImag_4 { get; }
            public static EnumEntry fftAbsValue_4 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_4 { get; }
            public static EnumEntry vectorActualVelocity_4 { get; }
            public static EnumEntry fftReal_5 { get; }
            public static EnumEntry fftImag_5 { get; }
            public static EnumEntry fftAbsValue_5 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_5 { get; }
            public static EnumEntry vectorActualVelocity_5 { get; }
            /// <summary>
            /// The sixth group repeats the same five channel kinds as the others; every group lists
            /// them in the same order.
            /// </summary>
            public static EnumEntry fftReal_6 { get; }
            public static EnumEntry fftImag_6 { get; }
            public static EnumEntry fftAbsValue_6 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_6 { get; }
            public static EnumEntry vectorActualVelocity_6 { get; }
            public static EnumEntry fftReal_7 { get; }
            public static EnumEntry fftImag_7 { get; }
            public static EnumEntry fftAbsValue_7 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_7 { get; }
            public static EnumEntry vectorActualVelocity_7 { get; }
            public static EnumEntry fftReal_8 { get; }
            public static EnumEntry fftImag_8 { get; }
            public static EnumEntry fftAbsValue_8 { get; }
            public static EnumEntry vectorSetpointCurrentVelocity_8 { get; }
            public static EnumEntry vectorActualVelocity_8 { get; }
            /// <summary>
            /// Three entries without a numeric suffix, declared after the eight suffixed groups.
            /// </summary>
            public static EnumEntry kpp { get; }
            public static EnumEntry kpv { get; }
            public static EnumEntry kiv { get; }
            /// <summary>
            /// Counterparts of the three fft channel kinds that carry no group suffix. This brings
            /// the class to 46 entry properties.
            /// </summary>
            public static EnumEntry fftRealMiddle { get; }
            public static EnumEntry fftImagMiddle { get; }
            public static EnumEntry fftAbsValMiddle { get; }

            /// <summary>
            /// Like the entry properties above, Definition is get-only and can be set only once, in
            /// the same places.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
