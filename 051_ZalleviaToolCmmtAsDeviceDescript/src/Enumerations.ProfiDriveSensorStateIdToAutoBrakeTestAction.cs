/*
 * Builds fixed enumeration catalogues for the device description, one nested static class per
 * enumeration, each exposing an EnumDefinition plus one EnumEntry property per named value. Every
 * static constructor shown follows the same order: create an empty list, create the Definition
 * around that list, then build each entry from its numeric value, its name, the list and the
 * Definition, and append it. C# runs a static constructor once, before the first access to any
 * static member of its class, so all properties of a class are filled together and stay fixed
 * afterwards. Entries are appended in construction order, which here is also ascending value
 * order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class ProfiDriveSensorStateId
        {
            /// <summary>
            /// Get-only auto-properties can be assigned only inside this class's static
            /// constructor, so no other code can replace the entries after the class is
            /// initialised.
            /// </summary>
            public static EnumDefinition Definition { get; }
            public static EnumEntry ID_SD07_SET_SHIFT_HOME_POSITION { get; }
            public static EnumEntry ID_SD10_WAIT_FOR_MEASURED_VALUE { get; }
            public static EnumEntry ID_SD11_MEASURED_VALUE_IN_XIST2 { get; }
            public static EnumEntry ID_SD12_PARKING { get; }
            public static EnumEntry ID_SD13_PARKING_AND_ERROR { get; }
            public static EnumEntry ID_SD14_PARKING_AND_ERROR_ACK { get; }

            /// <summary>
            /// Values are not contiguous, because 6, 8 and 9 are skipped, so an entry's position in
            /// entryList differs from its value. For example, ID_SD07_SET_SHIFT_HOME_POSITION lands
            /// at index 6 and ID_SD10_WAIT_FOR_MEASURED_VALUE at index 7.
            /// </summary>
            static ProfiDriveSensorStateId()
            {
                // The Definition and each entry's constructor receive a reference to this one list
                // object.
                var entryList = new List<EnumEntry>();
                // Definition must exist before any entry is built, because every EnumEntry
                // constructor is passed it. The list is still empty at this point and is filled by
                // the steps below.
                Definition = new EnumDefinition(entryList, 11003, "ProfiDriveSensorStateId", 4, true, null, FileSourceEnum.ProjectPackage);

                // Each entry is constructed before it is appended, so when its constructor runs
                // the list holds only the entries created earlier; for this first entry it is
                // still empty.
                ID_SD00_INIT = new EnumEntry(0, "ID_SD00_INIT", entryList, Definition);
                entryList.Add(ID_SD00_INIT);
                ID_SD01_NORMAL_OPERATION = new EnumEntry(1, "ID_SD01_NORMAL_OPERATION", entryList, Definition);
                entryList.Add(ID_SD01_NORMAL_OPERATION);
                ID_SD02_ERROR_ACKNOWLEDGEMENT = new EnumEntry(2, "ID_SD02_ERROR_ACKNOWLEDGEMENT", entryList, Definition);
                entryList.Add(ID_SD02_ERROR_ACKNOWLEDGEMENT);
                ID_SD03_ERROR = new EnumEntry(3, "ID_SD03_ERROR", entryList, Definition);
                entryList.Add(ID_SD03_ERROR);
                ID_SD04_REFERENCE_VALUE_IN_GX_XIST2 = new EnumEntry(4, "ID_SD04_REFERENCE_VALUE_IN_GX_XIST2", entryList, Definition);
                entryList.Add(ID_SD04_REFERENCE_VALUE_IN_GX_XIST2);
                ID_SD05_WAIT_FOR_REFERENCE_MARKS = new EnumEntry(5, "ID_SD05_WAIT_FOR_REFERENCE_MARKS", entryList, Definition);
                entryList.Add(ID_SD05_WAIT_FOR_REFERENCE_MARKS);
                // The value jumps from 5 to 7, so no entry carries value 6.
                ID_SD07_SET_SHIFT_HOME_POSITION = new EnumEntry(7, "ID_SD07_SET_SHIFT_HOME_POSITION", entryList, Definition);
                entryList.Add(ID_SD07_SET_SHIFT_HOME_POSITION);
                // The value jumps from 7 to 10, so values 8 and 9 have no entry.
                ID_SD10_WAIT_FOR_MEASURED_VALUE = new EnumEntry(10, "ID_SD10_WAIT_FOR_MEASURED_VALUE", entryList, Definition);
                entryList.Add(ID_SD10_WAIT_FOR_MEASURED_VALUE);
                ID_SD11_MEASURED_VALUE_IN_XIST2 = new EnumEntry(11, "ID_SD11_MEASURED_VALUE_IN_XIST2", entryList, Definition);
                entryList.Add(ID_SD11_MEASURED_VALUE_IN_XIST2);
                ID_SD12_PARKING = new EnumEntry(12, "ID_SD12_PARKING", entryList, Definition);
                entryList.Add(ID_SD12_PARKING);
                ID_SD13_PARKING_AND_ERROR = new EnumEntry(13, "ID_SD13_PARKING_AND_ERROR", entryList, Definition);
                entryList.Add(ID_SD13_PARKING_AND_ERROR);
                ID_SD14_PARKING_AND_ERROR_ACK = new EnumEntry(14, "ID_SD14_PARKING_AND_ERROR_ACK", entryList, Definition);
                entryList.Add(ID_SD14_PARKING_AND_ERROR_ACK);
            }
        }
        public static class ProfiDriveSignOfLifeId
        {
            /// <summary>
            /// Each entry's value is one less than the number in its name, so ID_ST04_OPERATIONAL
            /// is 3. Each index in entryList is its value plus one.
            /// </summary>
            public static EnumEntry ID_ST00_INIT { get; }
            public static EnumEntry ID_ST01_IDLE { get; }
            public static EnumEntry ID_ST02_OBSERVE_MASTER_SOL { get; }
            public static EnumEntry ID_ST03_SYNCHRONIZE_TO_MASTER { get; }
            public static EnumEntry ID_ST04_OPERATIONAL { get; }

            public static EnumDefinition Definition { get; }

            static ProfiDriveSignOfLifeId()
            {
                var entryList = new List<EnumEntry>();
                // The call matches the sensor state definition except for the number and the name,
                // including the same 4 and true arguments.
                Definition = new EnumDefinition(entryList, 11004, "ProfiDriveSignOfLifeId", 4, true, null, FileSourceEnum.ProjectPackage);

                // The first entry carries -1 rather than 0, which shifts every later value down by
                // one relative to its name.
                ID_ST00_INIT = new EnumEntry(-1, "ID_ST00_INIT", entryList, Definition);
                entryList.Add(ID_ST00_INIT);
                ID_ST01_IDLE = new EnumEntry(0, "ID_ST01_IDLE", entryList, Definition);
                entryList.Add(ID_ST01_IDLE);
                ID_ST02_OBSERVE_MASTER_SOL = new EnumEntry(1, "ID_ST02_OBSERVE_MASTER_SOL", entryList, Definition);
                entryList.Add(ID_ST02_OBSERVE_MASTER_SOL);
                ID_ST03_SYNCHRONIZE_TO_MASTER = new EnumEntry(2, "ID_ST03_SYNCHRONIZE_TO_MASTER", entryList, Definition);
                entryList.Add(ID_ST03_SYNCHRONIZE_TO_MASTER);
                ID_ST04_OPERATIONAL = new EnumEntry(3, "ID_ST04_OPERATIONAL", entryList, Definition);
                entryList.Add(ID_ST04_OPERATIONAL);
            }
        }
        /// <summary>
        /// Each value is a power of two whose exponent matches the name's suffix. For example,
        /// 0x1000 is 4096, that is 2^12, and 0x800000 is 8388608, that is 2^23. Each entry doubles
        /// the previous one.
        /// </summary>
        public static class ProfiDriveSensorIncrementsPerRevolution
        {
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_12 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_13 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_14 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_15 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_16 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_17 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_18 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_19 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_20 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_21 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_22 { get; }
            public static EnumEntry SINGLE_TURN_BITS_PER_REV_23 { get; }

            public static EnumDefinition Definition { get; }

            static ProfiDriveSensorIncrementsPerRevolution()
            {
                var entryList = new List<EnumEntry>();
                // Unlike the two definitions above, this one passes false as its fifth argument.
                // The largest value, 2^23, fits easily in a 32-bit int.
                Definition = new EnumDefinition(entryList, 11005, "ProfiDriveSensorIncrementsPerRevolution", 4, false, null, FileSourceEnum.ProjectPackage);

                // Twelve entries cover suffixes 12 through 23. A number that is not one of these
                // powers of two has no matching entry in this list.
                SINGLE_TURN_BITS_PER_REV_12 = new EnumEntry(0x1000, "SINGLE_TURN_BITS_PER_REV_12", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_12);
                SINGLE_TURN_BITS_PER_REV_13 = new EnumEntry(0x2000, "SINGLE_TURN_BITS_PER_REV_13", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_13);
                SINGLE_TURN_BITS_PER_REV_14 = new EnumEntry(0x4000, "SINGLE_TURN_BITS_PER_REV_14", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_14);
                SINGLE_TURN_BITS_PER_REV_15 = new EnumEntry(0x8000, "SINGLE_TURN_BITS_PER_REV_15", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_15);
                SINGLE_TURN_BITS_PER_REV_16 = new EnumEntry(0x10000, "SINGLE_TURN_BITS_PER_REV_16", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_16);
                SINGLE_TURN_BITS_PER_REV_17 = new EnumEntry(0x20000, "SINGLE_TURN_BITS_PER_REV_17", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_17);
                SINGLE_TURN_BITS_PER_REV_18 = new EnumEntry(0x40000, "SINGLE_TURN_BITS_PER_REV_18", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_18);
                SINGLE_TURN_BITS_PER_REV_19 = new EnumEntry(0x80000, "SINGLE_TURN_BITS_PER_REV_19", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_19);
                SINGLE_TURN_BITS_PER_REV_20 = new EnumEntry(0x100000, "SINGLE_TURN_BITS_PER_REV_20", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_20);
                SINGLE_TURN_BITS_PER_REV_21 = new EnumEntry(0x200000, "SINGLE_TURN_BITS_PER_REV_21", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_21);
                SINGLE_TURN_BITS_PER_REV_22 = new EnumEntry(0x400000, "SINGLE_TURN_BITS_PER_REV_22", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_22);
                SINGLE_TURN_BITS_PER_REV_23 = new EnumEntry(0x800000, "SINGLE_TURN_BITS_PER_REV_23", entryList, Definition);
                entryList.Add(SINGLE_TURN_BITS_PER_REV_23);
            }
        }
        /// <summary>
        /// The value of TransferDirection_TxRx, 3, equals the bitwise OR of Tx (1) and Rx (2), and
        /// None is 0.
        /// </summary>
        public static class TransferDirection
        {
            public static EnumEntry TransferDirection_None { get; }
            public static EnumEntry TransferDirection_Tx { get; }
            public static EnumEntry TransferDirection_Rx { get; }
            public static EnumEntry TransferDirection_TxRx { get; }

            public static EnumDefinition Definition { get; }

            static TransferDirection()
            {
                var entryList = new List<EnumEntry>();
                // These arguments match the increments definition apart from the number and the
                // name.
                Definition = new EnumDefinition(entryList, 11006, "TransferDirection", 4, false, null, FileSourceEnum.ProjectPackage);

                TransferDirection_None = new EnumEntry(0, "TransferDirection_None", entryList, Definition);
                entryList.Add(TransferDirection_None);
                TransferDirection_Tx = new EnumEntry(1, "TransferDirection_Tx", entryList, Definition);
                entryList.Add(TransferDirection_Tx);
                TransferDirection_Rx = new EnumEntry(2, "TransferDirection_Rx", entryList, Definition);
                entryList.Add(TransferDirection_Rx);
                TransferDirection_TxRx = new EnumEntry(3, "TransferDirection_TxRx", entryList, Definition);
                entryList.Add(TransferDirection_TxRx);
            }
        }
        /// <summary>
        /// Only two values are defined, 0 and 10, so no number from 1 to 9 has an entry.
        /// </summary>
        public static class EtherNetIpState
        {
            public static EnumEntry EtherNetIpOff { get; }
            public static EnumEntry EtherNetIpOnNoSync { get; }

            public static EnumDefinition Definition { get; }

            static EtherNetIpState()
            {
                var entryList = new List<EnumEntry>();
                // This call passes true, like the two ProfiDrive state definitions, whereas the
                // increments and transfer-direction definitions pass false.
                Definition = new EnumDefinition(entryList, 11007, "EtherNetIpState", 4, true, null, FileSourceEnum.ProjectPackage);

                EtherNetIpOff = new EnumEntry(0, "EtherNetIpOff", entryList, Definition);
                entryList.Add(EtherNetIpOff);
                EtherNetIpOnNoSync = new EnumEntry(10, "EtherNetIpOnNoSync", entryList, Definition);
                entryList.Add(EtherNetIpOnNoSync);
            }
        }
        /// <summary>
        /// Values run from 0 to 5 with no gaps, so here each index in entryList equals its value.
        /// Three failure entries, 2, 3 and 4, sit between Running and Passed, which makes Passed
        /// the highest value.
        /// </summary>
        public static class AutoBrakeTestVerdict
        {
            public static EnumEntry Undefined { get; }
            public static EnumEntry Running { get; }
            public static EnumEntry Failed_NegativeDirection { get; }
            public static EnumEntry Failed_PositiveDirection { get; }
            public static EnumEntry Failed_TorqueNotReached { get; }
            public static EnumEntry Passed { get; }

            public static EnumDefinition Definition { get; }

            static AutoBrakeTestVerdict()
            {
                var entryList = new List<EnumEntry>();
                // This definition passes 2 where every other definition shown passes 4. Its
                // remaining arguments besides the number and the name match the increments and
                // transfer-direction definitions.
                Definition = new EnumDefinition(entryList, 11008, "AutoBrakeTestVerdict", 2, false, null, FileSourceEnum.ProjectPackage);

                // Undefined takes 0, so a zero value maps to Undefined rather than to any test
                // outcome.
                Undefined = new EnumEntry(0, "Undefined", entryList, Definition);
                entryList.Add(Undefined);
                Running = new EnumEntry(1, "Running", entryList, Definition);
                entryList.Add(Running);
                Failed_NegativeDirection = new EnumEntry(2, "Failed_NegativeDirection", entryList, Definition);
                entryList.Add(Failed_NegativeDirection);
                Failed_PositiveDirection = new EnumEntry(3, "Failed_PositiveDirection", entryList, Definition);
                entryList.Add(Failed_PositiveDirection);
                Failed_TorqueNotReached = new EnumEntry(4, "Failed_TorqueNotReached", entryList, Definition);
                entryList.Add(Failed_TorqueNotReached);
                // Passed is added last, so it is the final element of entryList.
                Passed = new EnumEntry(5, "Passed", entryList, Definition);
                entryList.Add(Passed);
            }
        }
        public static partial class AutoBrakeTestAction
        {
            /// <summary>
            /// These are get-only static properties of a partial class, so only a static
            /// constructor of this class can assign them, and they read as null until one does.
            /// </summary>
            public static EnumEntry TestOff { get; }
            public static EnumEntry TestPositiveDirection { get; }
            public static EnumEntry TestNegativeDirection { get; }
            public static EnumEntry TestBothDirections { get; }
            public static EnumDefinition Definition { get; }
        }
    }
}
