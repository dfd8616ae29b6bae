/*
 * Defines a set of named enumerations as static classes. Each class exposes one read-only
 * EnumEntry property per member, plus a Definition property describing the whole enumeration. Each
 * static constructor creates a new entry list and builds the EnumDefinition from it with a numeric
 * identifier and the enumeration's name. It then creates the entries in ascending value order,
 * hands each one that list and the definition, and appends it to the list. Identifiers run
 * consecutively from 1046 for SynchInterpolationMode to 1052 for TraceState, and member values
 * start at 0 in declaration order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
    using Zallevia.Tool.CmmtAs.DeviceDescription;
    public static partial class Enumerations
    {
        public static partial class SynchInterpolationMode
        {
            /// <summary>
            /// Runs once, before the first use of any static member of this class, so every entry
            /// of the enumeration already holds its value when a caller first reads one of them.
            /// </summary>
            static SynchInterpolationMode()
            {
                // The one list built here is passed to the definition and to every entry.
                // Appending the entries in ascending value order keeps list index equal to value,
                // so index 3 holds the entry with value 3.
                List<EnumEntry> entries = new List<EnumEntry>();
                // The definition has to be created before any entry, because each entry is given
                // Definition; if this line moved below them, the entries would receive null, the
                // default of an unassigned static property. The arguments after the name (4u,
                // false, null, 0) are the same for every enumeration in this file.
                Definition = new EnumDefinition(entries, 1046, "SynchInterpolationMode", 4u, false, null, 0);
                // Each entry gets its value, a name spelled exactly like its property, the list
                // and the definition, and is appended only afterwards. So when an entry is
                // constructed, the list holds only the lower values; for SIPO_MODE_CSP, value 1,
                // it holds just SIPO_MODE_INACTIVE.
                SIPO_MODE_INACTIVE = new EnumEntry(0,"SIPO_MODE_INACTIVE",entries, Definition);
                entries.Add(SIPO_MODE_INACTIVE);
                SIPO_MODE_CSP = new EnumEntry(1,"SIPO_MODE_CSP",entries, Definition);
                entries.Add(SIPO_MODE_CSP);
                SIPO_MODE_CSV = new EnumEntry(2,"SIPO_MODE_CSV",entries, Definition);
                entries.Add(SIPO_MODE_CSV);
                SIPO_MODE_CST = new EnumEntry(3,"SIPO_MODE_CST",entries, Definition);
                entries.Add(SIPO_MODE_CST);
                SIPO_MODE_CSPV = new EnumEntry(4,"SIPO_MODE_CSPV",entries, Definition);
                entries.Add(SIPO_MODE_CSPV);
                SIPO_MODE_CSPT = new EnumEntry(5,"SIPO_MODE_CSPT",entries, Definition);
                entries.Add(SIPO_MODE_CSPT);
                SIPO_MODE_CSPVT = new EnumEntry(6,"SIPO_MODE_CSPVT",entries, Definition);
                entries.Add(SIPO_MODE_CSPVT);
                // SIPO_MODE_CSVT, value 7, is created last, so the finished list holds eight
                // entries with values 0 through 7.
                SIPO_MODE_CSVT = new EnumEntry(7,"SIPO_MODE_CSVT",entries, Definition);
                entries.Add(SIPO_MODE_CSVT);
            }
        }

        /// <summary>
        /// UserUnit has eight members, valued 0 to 7 in declaration order, under definition
        /// identifier 1047.
        /// </summary>
        public static class UserUnit
        {
            /// <summary>
            /// Get-only auto-properties can be assigned only in this class's static constructor or
            /// an initializer, so the entry each one returns does not change after the type is
            /// initialised.
            /// </summary>
            public static EnumEntry USER_UNIT_INCI_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_INC_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_ROUND_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_ROUND_PM_PMS_PMS2{ get; }

            public static EnumEntry USER_UNIT_RAD_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_DEGREE_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_METER_PS_PS2_PS3{ get; }

            public static EnumEntry USER_UNIT_INCH_PS_PS2_PS3{ get; }

            /// <summary>
            /// Describes the enumeration as a whole; the static constructor assigns it first,
            /// before the entries that refer to it.
            /// </summary>
            public static EnumDefinition Definition{ get; }

            /// <summary>
            /// Follows the same steps as SynchInterpolationMode: definition first, then each entry
            /// built and appended in ascending value order, here 0 through 7.
            /// </summary>
            static UserUnit()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1047, "UserUnit", 4u, false, null, 0);
                USER_UNIT_INCI_PS_PS2_PS3 = new EnumEntry(0,"USER_UNIT_INCI_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_INCI_PS_PS2_PS3);
                USER_UNIT_INC_PS_PS2_PS3 = new EnumEntry(1,"USER_UNIT_INC_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_INC_PS_PS2_PS3);
                USER_UNIT_ROUND_PS_PS2_PS3 = new EnumEntry(2,"USER_UNIT_ROUND_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_ROUND_PS_PS2_PS3);
                USER_UNIT_ROUND_PM_PMS_PMS2 = new EnumEntry(3,"USER_UNIT_ROUND_PM_PMS_PMS2",entries, Definition);
                entries.Add(USER_UNIT_ROUND_PM_PMS_PMS2);
                USER_UNIT_RAD_PS_PS2_PS3 = new EnumEntry(4,"USER_UNIT_RAD_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_RAD_PS_PS2_PS3);
                USER_UNIT_DEGREE_PS_PS2_PS3 = new EnumEntry(5,"USER_UNIT_DEGREE_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_DEGREE_PS_PS2_PS3);
                USER_UNIT_METER_PS_PS2_PS3 = new EnumEntry(6,"USER_UNIT_METER_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_METER_PS_PS2_PS3);
                USER_UNIT_INCH_PS_PS2_PS3 = new EnumEntry(7,"USER_UNIT_INCH_PS_PS2_PS3",entries, Definition);
                entries.Add(USER_UNIT_INCH_PS_PS2_PS3);
            }
        }

        /// <summary>
        /// ENCC_EncoderTypes has nine members, valued 0 to 8, under definition identifier 1048.
        /// </summary>
        public static class ENCC_EncoderTypes
        {
            public static EnumEntry ENCC_Hiperface{ get; }

            public static EnumEntry ENCC_SinCos{ get; }

            public static EnumEntry ENCC_EnDat21{ get; }

            public static EnumEntry ENCC_Nikon{ get; }

            public static EnumEntry ENCC_Increment{ get; }

            public static EnumEntry ENCC_EnDat22{ get; }

            public static EnumEntry ENCC_SSI{ get; }

            /// <summary>
            /// ENCC_None is not the zero value. It is created with value 7, between ENCC_SSI (6)
            /// and ENCC_BissC (8), so code that treats 0 as no encoder would get ENCC_Hiperface
            /// instead.
            /// </summary>
            public static EnumEntry ENCC_None{ get; }

            public static EnumEntry ENCC_BissC{ get; }

            public static EnumDefinition Definition{ get; }

            static ENCC_EncoderTypes()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1048, "ENCC_EncoderTypes", 4u, false, null, 0);
                ENCC_Hiperface = new EnumEntry(0,"ENCC_Hiperface",entries, Definition);
                entries.Add(ENCC_Hiperface);
                ENCC_SinCos = new EnumEntry(1,"ENCC_SinCos",entries, Definition);
                entries.Add(ENCC_SinCos);
                ENCC_EnDat21 = new EnumEntry(2,"ENCC_EnDat21",entries, Definition);
                entries.Add(ENCC_EnDat21);
                ENCC_Nikon = new EnumEntry(3,"ENCC_Nikon",entries, Definition);
                entries.Add(ENCC_Nikon);
                ENCC_Increment = new EnumEntry(4,"ENCC_Increment",entries, Definition);
                entries.Add(ENCC_Increment);
                ENCC_EnDat22 = new EnumEntry(5,"ENCC_EnDat22",entries, Definition);
                entries.Add(ENCC_EnDat22);
                ENCC_SSI = new EnumEntry(6,"ENCC_SSI",entries, Definition);
                entries.Add(ENCC_SSI);
                ENCC_None = new EnumEntry(7,"ENCC_None",entries, Definition);
                entries.Add(ENCC_None);
                // ENCC_BissC, value 8, is appended last, so it sits at list index 8, after
                // ENCC_None at index 7.
                ENCC_BissC = new EnumEntry(8,"ENCC_BissC",entries, Definition);
                entries.Add(ENCC_BissC);
            }
        }

        /// <summary>
        /// TriggerType has three members, valued 0 to 2, under identifier 1049; value 0 is
        /// TRIGGER_TYPE_NO_TRIGGER.
        /// </summary>
        public static class TriggerType
        {
            public static EnumEntry TRIGGER_TYPE_NO_TRIGGER{ get; }

            public static EnumEntry TRIGGER_TYPE_DATA_TRIGGER{ get; }

            public static EnumEntry TRIGGER_TYPE_DIAGNOSIS_TRIGGER{ get; }

            public static EnumDefinition Definition{ get; }

            static TriggerType()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1049, "TriggerType", 4u, false, null, 0);
                TRIGGER_TYPE_NO_TRIGGER = new EnumEntry(0,"TRIGGER_TYPE_NO_TRIGGER",entries, Definition);
                entries.Add(TRIGGER_TYPE_NO_TRIGGER);
                TRIGGER_TYPE_DATA_TRIGGER = new EnumEntry(1,"TRIGGER_TYPE_DATA_TRIGGER",entries, Definition);
                entries.Add(TRIGGER_TYPE_DATA_TRIGGER);
                TRIGGER_TYPE_DIAGNOSIS_TRIGGER = new EnumEntry(2,"TRIGGER_TYPE_DIAGNOSIS_TRIGGER",entries, Definition);
                entries.Add(TRIGGER_TYPE_DIAGNOSIS_TRIGGER);
            }
        }

        /// <summary>
        /// TriggerEvent has five members, valued 0 to 4, under identifier 1050. Falling edge is 0
        /// and rising edge is 1, not the reverse.
        /// </summary>
        public static class TriggerEvent
        {
            public static EnumEntry TRIGGER_EVENT_FALLING_EDGE{ get; }

            public static EnumEntry TRIGGER_EVENT_RISING_EDGE{ get; }

            public static EnumEntry TRIGGER_EVENT_ANY_EDGE{ get; }

            public static EnumEntry TRIGGER_EVENT_VALUE_CHANGE{ get; }

            /// <summary>
            /// TRIGGER_EVENT_VALUE_EQUAL is created last with value 4, so it is the final entry in
            /// the list.
            /// </summary>
            public static EnumEntry TRIGGER_EVENT_VALUE_EQUAL{ get; }

            public static EnumDefinition Definition{ get; }

            /// <summary>
            /// Builds the five TriggerEvent entries with the same definition-first order used by
            /// every static constructor in this file.
            /// </summary>
            static TriggerEvent()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1050, "TriggerEvent", 4u, false, null, 0);
                TRIGGER_EVENT_FALLING_EDGE = new EnumEntry(0,"TRIGGER_EVENT_FALLING_EDGE",entries, Definition);
                entries.Add(TRIGGER_EVENT_FALLING_EDGE);
                TRIGGER_EVENT_RISING_EDGE = new EnumEntry(1,"TRIGGER_EVENT_RISING_EDGE",entries, Definition);
                entries.Add(TRIGGER_EVENT_RISING_EDGE);
                TRIGGER_EVENT_ANY_EDGE = new EnumEntry(2,"TRIGGER_EVENT_ANY_EDGE",entries, Definition);
                entries.Add(TRIGGER_EVENT_ANY_EDGE);
                TRIGGER_EVENT_VALUE_CHANGE = new EnumEntry(3,"TRIGGER_EVENT_VALUE_CHANGE",entries, Definition);
                entries.Add(TRIGGER_EVENT_VALUE_CHANGE);
                TRIGGER_EVENT_VALUE_EQUAL = new EnumEntry(4,"TRIGGER_EVENT_VALUE_EQUAL",entries, Definition);
                entries.Add(TRIGGER_EVENT_VALUE_EQUAL);
            }
        }

        /// <summary>
        /// TraceType has three members, valued 0 to 2, under identifier 1051; value 0 is
        /// TRACE_TYPE_NO_TRACE.
        /// </summary>
        public static class TraceType
        {
            public static EnumEntry TRACE_TYPE_NO_TRACE{ get; }

            public static EnumEntry TRACE_TYPE_DATA_TRACE{ get; }

            public static EnumEntry TRACE_TYPE_TIMING_TRACE{ get; }

            public static EnumDefinition Definition{ get; }

            /// <summary>
            /// The entries are created in the order no trace, data trace, timing trace, which gives
            /// them values 0, 1 and 2.
            /// </summary>
            static TraceType()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1051, "TraceType", 4u, false, null, 0);
                TRACE_TYPE_NO_TRACE = new EnumEntry(0,"TRACE_TYPE_NO_TRACE",entries, Definition);
                entries.Add(TRACE_TYPE_NO_TRACE);
                TRACE_TYPE_DATA_TRACE = new EnumEntry(1,"TRACE_TYPE_DATA_TRACE",entries, Definition);
                entries.Add(TRACE_TYPE_DATA_TRACE);
                TRACE_TYPE_TIMING_TRACE = new EnumEntry(2,"TRACE_TYPE_TIMING_TRACE",entries, Definition);
                entries.Add(TRACE_TYPE_TIMING_TRACE);
            }
        }

        /// <summary>
        /// TraceState has three members, valued 0 to 2, under identifier 1052, the highest
        /// identifier assigned in this file.
        /// </summary>
        public static class TraceState
        {
            public static EnumEntry TRACE_STATE_IDLE{ get; }

            public static EnumEntry TRACE_STATE_WAITING_FOR_TRIGGER{ get; }

            public static EnumEntry TRACE_STATE_CAPTURING{ get; }

            public static EnumDefinition Definition{ get; }

            /// <summary>
            /// The entries are created in the order idle, waiting for trigger, capturing, which
            /// gives them values 0, 1 and 2.
            /// </summary>
            static TraceState()
            {
                List<EnumEntry> entries = new List<EnumEntry>();
                Definition = new EnumDefinition(entries, 1052, "TraceState", 4u, false, null, 0);
                TRACE_STATE_IDLE = new EnumEntry(0,"TRACE_STATE_IDLE",entries, Definition);
                entries.Add(TRACE_STATE_IDLE);
                TRACE_STATE_WAITING_FOR_TRIGGER = new EnumEntry(1,"TRACE_STATE_WAITING_FOR_TRIGGER",entries, Definition);
                entries.Add(TRACE_STATE_WAITING_FOR_TRIGGER);
                TRACE_STATE_CAPTURING = new EnumEntry(2,"TRACE_STATE_CAPTURING",entries, Definition);
                entries.Add(TRACE_STATE_CAPTURING);
            }
        }

        public static partial class MMComparatorType
        {
            /// <summary>
            /// MMComparatorType declares eleven get-only entry properties, MM_COMPARATOR_NONE first
            /// through MM_COMPARATOR_PARAMETER last. As get-only properties, they can be assigned
            /// only within this class, in a static constructor or an initializer.
            /// </summary>
            public static EnumEntry MM_COMPARATOR_NONE{ get; }

            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_POSITION{ get; }

            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_VELOCITY{ get; }

            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_TORQUE{ get; }

            public static EnumEntry MM_COMPARATOR_DIGITAL_INPUT{ get; }

            public static EnumEntry MM_COMPARATOR_POSITION{ get; }

            public static EnumEntry MM_COMPARATOR_VELOCITY{ get; }

            public static EnumEntry MM_COMPARATOR_TORQUE{ get; }

            public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER_MODULO{ get; }

            public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER{ get; }

            public static EnumEntry MM_COMPARATOR_PARAMETER{ get; }
        }
    }
}
