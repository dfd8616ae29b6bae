using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        /// <summary>
        /// Enumeration MocSt.
        /// </summary>
        public static class MocSt
        {
            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_Default zurück.
            /// </summary>
            public static EnumEntry MOC_ST_Default { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_Vf zurück.
            /// </summary>
            public static EnumEntry MOC_ST_Vf { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_If zurück.
            /// </summary>
            public static EnumEntry MOC_ST_If { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_Cascade zurück.
            /// </summary>
            public static EnumEntry MOC_ST_Cascade { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_StateSpace zurück.
            /// </summary>
            public static EnumEntry MOC_ST_StateSpace { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_OpenLoop zurück.
            /// </summary>
            public static EnumEntry MOC_ST_OpenLoop { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_ST_ClosedLoop zurück.
            /// </summary>
            public static EnumEntry MOC_ST_ClosedLoop { get; }

            /// <summary>
            /// Diese Methode gibt die Definition der Enumeration MocSt zurück.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member of MocSt. The properties are
            /// get-only, so this constructor is the only place they can be assigned.
            /// </summary>
            static MocSt()
            {
                // This one list instance is passed to the definition and to every entry, and is
                // filled below. Add new entries to it rather than to a fresh list, so they all
                // share the same collection.
                var colEntries = new List<EnumEntry>();
                // The definition must be created before any entry, because each entry receives it.
                // If the order is swapped, every entry gets a null definition. The second argument
                // (100) is distinct across the lists in this file (100 to 104), and the fourth (4)
                // is the same in each.
                Definition = new EnumDefinition(colEntries, 100, "MocSt", 4, false, null, 0);
                // Values run 0 to 6 in the order the entries are added, so each value equals its
                // position in colEntries. Keep that order when inserting a new entry.
                MOC_ST_Default = new EnumEntry(0, "MOC_ST_Default", colEntries, Definition);
                colEntries.Add(MOC_ST_Default);
                MOC_ST_Vf = new EnumEntry(1, "MOC_ST_Vf", colEntries, Definition);
                colEntries.Add(MOC_ST_Vf);
                MOC_ST_If = new EnumEntry(2, "MOC_ST_If", colEntries, Definition);
                colEntries.Add(MOC_ST_If);
                MOC_ST_Cascade = new EnumEntry(3, "MOC_ST_Cascade", colEntries, Definition);
                colEntries.Add(MOC_ST_Cascade);
                MOC_ST_StateSpace = new EnumEntry(4, "MOC_ST_StateSpace", colEntries, Definition);
                colEntries.Add(MOC_ST_StateSpace);
                MOC_ST_OpenLoop = new EnumEntry(5, "MOC_ST_OpenLoop", colEntries, Definition);
                colEntries.Add(MOC_ST_OpenLoop);
                MOC_ST_ClosedLoop = new EnumEntry(6, "MOC_ST_ClosedLoop", colEntries, Definition);
                colEntries.Add(MOC_ST_ClosedLoop);
            }
        }

        /// <summary>
        /// Enumeration MocOp.
        /// </summary>
        public static class MocOp
        {
            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_OP_Off zurück.
            /// </summary>
            public static EnumEntry MOC_OP_Off { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_OP_TorqueControl zurück.
            /// </summary>
            public static EnumEntry MOC_OP_TorqueControl { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_OP_SpeedControl zurück.
            /// </summary>
            public static EnumEntry MOC_OP_SpeedControl { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_OP_PositionControl zurück.
            /// </summary>
            public static EnumEntry MOC_OP_PositionControl { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MOC_OP_Commutation zurück.
            /// </summary>
            public static EnumEntry MOC_OP_Commutation { get; }

            /// <summary>
            /// Diese Methode gibt die Definition der Enumeration MocOp zurück.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member of MocOp. The properties are
            /// get-only, so only this constructor assigns them.
            /// </summary>
            static MocOp()
            {
                // This shared list is handed to the definition while still empty and is filled by
                // the calls below.
                var colEntries = new List<EnumEntry>();
                // Created first, since every entry below takes Definition. The second argument is
                // 101, following MocSt's 100.
                Definition = new EnumDefinition(colEntries, 101, "MocOp", 4, false, null, 0);
                // Values run 0 to 4, matching each entry's position in colEntries.
                MOC_OP_Off = new EnumEntry(0, "MOC_OP_Off", colEntries, Definition);
                colEntries.Add(MOC_OP_Off);
                MOC_OP_TorqueControl = new EnumEntry(1, "MOC_OP_TorqueControl", colEntries, Definition);
                colEntries.Add(MOC_OP_TorqueControl);
                MOC_OP_SpeedControl = new EnumEntry(2, "MOC_OP_SpeedControl", colEntries, Definition);
                colEntries.Add(MOC_OP_SpeedControl);
                MOC_OP_PositionControl = new EnumEntry(3, "MOC_OP_PositionControl", colEntries, Definition);
                colEntries.Add(MOC_OP_PositionControl);
                MOC_OP_Commutation = new EnumEntry(4, "MOC_OP_Commutation", colEntries, Definition);
                colEntries.Add(MOC_OP_Commutation);
            }
        }

        /// <summary>
        /// Enumeration IpsOp.
        /// </summary>
        public static class IpsOp
        {
            /// <summary>
            /// Diese Methode gibt das Enumerationselement IPS_Off zurück.
            /// </summary>
            public static EnumEntry IPS_Off { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement IPS_Vf zurück.
            /// </summary>
            public static EnumEntry IPS_Vf { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement IPS_FocVdPrio zurück.
            /// </summary>
            public static EnumEntry IPS_FocVdPrio { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement IPS_FocVqPrio zurück.
            /// </summary>
            public static EnumEntry IPS_FocVqPrio { get; }

            /// <summary>
            /// Diese Methode gibt die Definition der Enumeration IpsOp zurück.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member of IpsOp. This constructor is the
            /// only place the get-only properties can be set.
            /// </summary>
            static IpsOp()
            {
                // The same list is passed to the definition and to each entry, and is filled in
                // place below.
                var colEntries = new List<EnumEntry>();
                // Must precede the entries, which take Definition as an argument. The second
                // argument here is 102.
                Definition = new EnumDefinition(colEntries, 102, "IpsOp", 4, false, null, 0);
                // Values run 0 to 3 in insertion order, so each value equals its index in
                // colEntries.
                IPS_Off = new EnumEntry(0, "IPS_Off", colEntries, Definition);
                colEntries.Add(IPS_Off);
                IPS_Vf = new EnumEntry(1, "IPS_Vf", colEntries, Definition);
                colEntries.Add(IPS_Vf);
                IPS_FocVdPrio = new EnumEntry(2, "IPS_FocVdPrio", colEntries, Definition);
                colEntries.Add(IPS_FocVdPrio);
                IPS_FocVqPrio = new EnumEntry(3, "IPS_FocVqPrio", colEntries, Definition);
                colEntries.Add(IPS_FocVqPrio);
            }
        }

        /// <summary>
        /// Enumeration MMStatus.
        /// </summary>
        public static class MMStatus
        {
            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_DEFAULT zurück.
            /// </summary>
            public static EnumEntry MM_DEFAULT { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_DISABLED zurück.
            /// </summary>
            public static EnumEntry MM_DISABLED { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_STANDSTILL zurück.
            /// </summary>
            public static EnumEntry MM_STANDSTILL { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_STOPPING zurück.
            /// </summary>
            public static EnumEntry MM_STOPPING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_ERRORSTOP zurück.
            /// </summary>
            public static EnumEntry MM_ERRORSTOP { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_ERRORSTOPPING zurück.
            /// </summary>
            public static EnumEntry MM_ERRORSTOPPING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_HALT zurück.
            /// </summary>
            public static EnumEntry MM_HALT { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_POWERON zurück.
            /// </summary>
            public static EnumEntry MM_POWERON { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_PROFILE zurück.
            /// </summary>
            public static EnumEntry MM_PROFILE { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_NOTREADY zurück.
            /// </summary>
            public static EnumEntry MM_NOTREADY { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_READY zurück.
            /// </summary>
            public static EnumEntry MM_READY { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_HOMING zurück.
            /// </summary>
            public static EnumEntry MM_HOMING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_JOGGING zurück.
            /// </summary>
            public static EnumEntry MM_JOGGING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_AUTO zurück.
            /// </summary>
            public static EnumEntry MM_AUTO { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_BRAKETEST zurück.
            /// </summary>
            public static EnumEntry MM_BRAKETEST { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_CYCLICSYNCHRONOUS zurück.
            /// </summary>
            public static EnumEntry MM_CYCLICSYNCHRONOUS { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_INTERRUPTIBLESTOPPING zurück.
            /// </summary>
            public static EnumEntry MM_INTERRUPTIBLESTOPPING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_SAFETYSTOP zurück.
            /// </summary>
            public static EnumEntry MM_SAFETYSTOP { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement MM_DRIVESYNC zurück.
            /// </summary>
            public static EnumEntry MM_DRIVESYNC { get; }

            /// <summary>
            /// Diese Methode gibt die Definition der Enumeration MMStatus zurück.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member of MMStatus, and is the only place
            /// its get-only properties can be assigned.
            /// </summary>
            static MMStatus()
            {
                // One shared list for the definition and all nineteen entries, filled below.
                var colEntries = new List<EnumEntry>();
                // Created before the entries because each entry receives Definition. A null here
                // would be passed to every entry. The second argument is 103.
                Definition = new EnumDefinition(colEntries, 103, "MMStatus", 4, false, null, 0);
                // Values run 0 to 18 without gaps, in the same order as the Add calls. A new entry
                // appended here would take 19 to keep value and index equal.
                MM_DEFAULT = new EnumEntry(0, "MM_DEFAULT", colEntries, Definition);
                colEntries.Add(MM_DEFAULT);
                MM_DISABLED = new EnumEntry(1, "MM_DISABLED", colEntries, Definition);
                colEntries.Add(MM_DISABLED);
                MM_STANDSTILL = new EnumEntry(2, "MM_STANDSTILL", colEntries, Definition);
                colEntries.Add(MM_STANDSTILL);
                MM_STOPPING = new EnumEntry(3, "MM_STOPPING", colEntries, Definition);
                colEntries.Add(MM_STOPPING);
                MM_ERRORSTOP = new EnumEntry(4, "MM_ERRORSTOP", colEntries, Definition);
                colEntries.Add(MM_ERRORSTOP);
                MM_ERRORSTOPPING = new EnumEntry(5, "MM_ERRORSTOPPING", colEntries, Definition);
                colEntries.Add(MM_ERRORSTOPPING);
                MM_HALT = new EnumEntry(6, "MM_HALT", colEntries, Definition);
                colEntries.Add(MM_HALT);
                MM_POWERON = new EnumEntry(7, "MM_POWERON", colEntries, Definition);
                colEntries.Add(MM_POWERON);
                MM_PROFILE = new EnumEntry(8, "MM_PROFILE", colEntries, Definition);
                colEntries.Add(MM_PROFILE);
                MM_NOTREADY = new EnumEntry(9, "MM_NOTREADY", colEntries, Definition);
                colEntries.Add(MM_NOTREADY);
                MM_READY = new EnumEntry(10, "MM_READY", colEntries, Definition);
                colEntries.Add(MM_READY);
                MM_HOMING = new EnumEntry(11, "MM_HOMING", colEntries, Definition);
                colEntries.Add(MM_HOMING);
                MM_JOGGING = new EnumEntry(12, "MM_JOGGING", colEntries, Definition);
                colEntries.Add(MM_JOGGING);
                MM_AUTO = new EnumEntry(13, "MM_AUTO", colEntries, Definition);
                colEntries.Add(MM_AUTO);
                MM_BRAKETEST = new EnumEntry(14, "MM_BRAKETEST", colEntries, Definition);
                colEntries.Add(MM_BRAKETEST);
                MM_CYCLICSYNCHRONOUS = new EnumEntry(15, "MM_CYCLICSYNCHRONOUS", colEntries, Definition);
                colEntries.Add(MM_CYCLICSYNCHRONOUS);
                MM_INTERRUPTIBLESTOPPING = new EnumEntry(16, "MM_INTERRUPTIBLESTOPPING", colEntries, Definition);
                colEntries.Add(MM_INTERRUPTIBLESTOPPING);
                MM_SAFETYSTOP = new EnumEntry(17, "MM_SAFETYSTOP", colEntries, Definition);
                colEntries.Add(MM_SAFETYSTOP);
                // Last entry; its value 18 is one less than the nineteen entries in colEntries.
                MM_DRIVESYNC = new EnumEntry(18, "MM_DRIVESYNC", colEntries, Definition);
                colEntries.Add(MM_DRIVESYNC);
            }
        }

        /// <summary>
        /// Enumeration BMStatus.
        /// </summary>
        public static class BMStatus
        {
            /// <summary>
            /// Diese Methode gibt das Enumerationselement BM_CLOSED zurück.
            /// </summary>
            public static EnumEntry BM_CLOSED { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement BM_OPEN zurück.
            /// </summary>
            public static EnumEntry BM_OPEN { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement BM_OPENING zurück.
            /// </summary>
            public static EnumEntry BM_OPENING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement BM_CLOSING zurück.
            /// </summary>
            public static EnumEntry BM_CLOSING { get; }

            /// <summary>
            /// Diese Methode gibt das Enumerationselement BM_UNDEFINED zurück.
            /// </summary>
            public static EnumEntry BM_UNDEFINED { get; }

            /// <summary>
            /// Diese Methode gibt die Definition der Enumeration BMStatus zurück.
            /// </summary>
            public static EnumDefinition Definition { get; }

            /// <summary>
            /// Runs once, before the first access to any member of BMStatus. The get-only
            /// properties are assigned only here.
            /// </summary>
            static BMStatus()
            {
                // Shared list, handed to the definition and to each entry, and filled below.
                var colEntries = new List<EnumEntry>();
                // Must come before the entries, which take Definition. The second argument is 104.
                Definition = new EnumDefinition(colEntries, 104, "BMStatus", 4, false, null, 0);
                // Values run 0 to 4 in insertion order. BM_CLOSED holds 0, so it is the entry with
                // the zero value.
                BM_CLOSED = new EnumEntry(0, "BM_CLOSED", colEntries, Definition);
                colEntries.Add(BM_CLOSED);
                BM_OPEN = new EnumEntry(1, "BM_OPEN", colEntries, Definition);
                colEntries.Add(BM_OPEN);
                BM_OPENING = new EnumEntry(2, "BM_OPENING", colEntries, Definition);
                colEntries.Add(BM_OPENING);
                BM_CLOSING = new EnumEntry(3, "BM_CLOSING", colEntries, Definition);
                colEntries.Add(BM_CLOSING);
                BM_UNDEFINED = new EnumEntry(4, "BM_UNDEFINED", colEntries, Definition);
                colEntries.Add(BM_UNDEFINED);
            }
        }

        /// <summary>
        /// Enumeration MMJobType.
        /// </summary>
        public static partial class MMJobType
        {
            /// <summary>
            /// These properties are get-only with no initializer in this part of the partial class,
            /// so they can only be assigned in a static constructor of MMJobType. Until then each
            /// reads as null.
            /// </summary>
            public static EnumEntry MM_NOP { get; }
            public static EnumEntry MM_POWER { get; }
            public static EnumEntry MM_STOP { get; }
            public static EnumEntry MM_HOME { get; }
            public static EnumEntry MM_VELOCITY { get; }
            public static EnumEntry MM_POSITION { get; }
            public static EnumEntry MM_TORQUE { get; }
            public static EnumEntry MM_AUTOTUNING { get; }
            public static EnumEntry MM_PARAMETER { get; }
            public static EnumEntry MM_FLOW_CONTROL { get; }
            public static EnumEntry MM_JOG { get; }
            public static EnumEntry MM_BRAKE { get; }
            public static EnumEntry MM_CYCLIC_SYNCHRONOUS { get; }
            public static EnumEntry MM_RESUME { get; }
            public static EnumEntry MM_RECORD { get; }
            public static EnumEntry MM_SET_ZERO_POINT { get; }
            public static EnumEntry MM_OFF { get; }
            public static EnumEntry MM_ANALOG_POSITION { get; }
            public static EnumEntry MM_ANALOG_VELOCITY { get; }
            public static EnumEntry MM_ANALOG_TORQUE { get; }
            public static EnumEntry MM_CURRENT { get; }
            public static EnumEntry MM_TORQUE_WITH_BRAKE { get; }
            public static EnumEntry MM_POSITION_TRIGGER { get; }
            public static EnumEntry MM_DIGITAL_OUTPUT { get; }
            public static EnumEntry MM_POSITION_CAPTURE { get; }
            public static EnumEntry MM_MODULO_MODE { get; }
            public static EnumEntry MM_CONTROL_PARAMETER { get; }
            public static EnumEntry MM_DIRECT_OUTPUT { get; }
            public static EnumEntry MM_POSITION_FIXED_STOP { get; }
            public static EnumEntry MM_POSITION_FIXED_STOP_PARAMETER { get; }
            public static EnumEntry MM_AUTO_BRAKE_TEST { get; }
        }
    }
}
