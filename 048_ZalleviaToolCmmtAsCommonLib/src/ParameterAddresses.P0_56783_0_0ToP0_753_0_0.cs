/*
 * Exposes a fixed table of device parameter addresses as static read-only properties, each of
 * whose getters builds a new XML.ParameterAddress from five literals: a type-name string, 0x0000,
 * a parameter number in hex, and two further small numbers. Nothing is stored or shared, so no
 * call order matters and each read yields a freshly constructed address. Every property name
 * restates the same numbers: the leading P0 matches the second argument, 0x0000 in every entry,
 * and the rest is P0_<hex argument in decimal>_<fourth argument>_<fifth argument>. Several
 * properties share one parameter number and differ only in the fourth or fifth argument, so a
 * group of related elements sits under one number. The trailing comment on each property is only a
 * label; callers receive nothing from it, and only the constructor arguments reach the result.
 */
using System;

using Reflection = System.Reflection;
using Text = System.Text;

using XML = Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

/* =========================================================
 * NOTICE: 
 * Never change code in this file, because it is auto-generated.
 * Changes will be removed when changing the xml file.
 * 
 * After adding elements to the xml the namespace has to be generated
 * back to the source files.
 * =========================================================
 */

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name's number is the hex argument in decimal: 0xDD is 221, 221 * 256 = 56576, and
        /// adding 0xCF (207) gives 56783. Nothing in the code checks that a name and its hex value
        /// agree, so an added or edited entry must keep the two in step by hand.
        /// </summary>
        public static XML.ParameterAddress P0_56783_0_0 //Voltage
        {
            // Every read constructs a new ParameterAddress; no instance is cached, so a caller
            // that needs one address several times can keep the result instead of re-reading. The
            // final argument is written with leading zeros, but it is still an ordinary decimal
            // literal.
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0000DDCF, 0x0000, 0000); }
        }

        /// <summary>
        /// The first argument is not limited to fixed-width primitive names such as FLOAT32 or
        /// UINT32. This entry and others pass DcLinkState, DiagnosisLevel, DiagnosisOptions,
        /// DiagnosisTriggerEvent, SwitchingFrequency or EcEsmState, and the string is handed to the
        /// constructor exactly as written.
        /// </summary>
        public static XML.ParameterAddress P0_56798_0_0 //DcLinkState
        {
            get { return new XML.ParameterAddress("DcLinkState", 0x0000, 0x0000DDDE, 0x0000, 0000); }
        }

        /// <summary>
        /// Four consecutive numbers, 0xDDDF to 0xDDE2 (56799 to 56802), each get an index of their
        /// own with fourth and fifth arguments of zero. They are not grouped under one number as
        /// sub-elements.
        /// </summary>
        public static XML.ParameterAddress P0_56799_0_0 //MotorOvervoltageStart_Low
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0000DDDF, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_56800_0_0 //ActivationThresholdRegenerativeOperationLow
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0000DDE0, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_56801_0_0 //MotorOvervoltageStart_High
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0000DDE1, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_56802_0_0 //ActivationThresholdRegenerativeOperationHigh
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0000DDE2, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x3B is 59. The file lists entries in the order they were written, not numerically,
        /// since 59 follows 56802 here. The range in the file name is the first and the last entry
        /// in that written order, not the lowest and highest number.
        /// </summary>
        public static XML.ParameterAddress P0_59_0_0 //CurrentFirmware
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x0000003B, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x12C is 256 + 44 = 300. The error-related entries that follow occupy 0x12C to 0x135
        /// (300 to 309), though they are not written in numeric order.
        /// </summary>
        public static XML.ParameterAddress P0_300_0_0 //ErrorClass
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x0000012C, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_303_0_0 //O-UNDERVOLTAGE_DC-Link
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x0000012F, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_304_0_0 //I2T-MOTOR
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00000130, 0x0000, 0000); }
        }

        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions entries come in pairs at adjacent numbers: 305/306,
        /// 307/308, 671/672, 100504/100505 and 100508/100509. The one exception is 309 with 3100.
        /// </summary>
        public static XML.ParameterAddress P0_305_0_0 //DcLinkUndervoltageError.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00000131, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_306_0_0 //DcLinkUndervoltageError.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00000132, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_307_0_0 //DeviceI2tError.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00000133, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_308_0_0 //DeviceI2tError.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00000134, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x12D is 301. This entry and the next share that number and differ only in the fourth
        /// argument, 0x0000 here against 0x0001 below. The middle digit of each name follows that
        /// argument.
        /// </summary>
        public static XML.ParameterAddress P0_301_0_0 //P-KlasseAktuell
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x0000012D, 0x0000, 0000); }
        }

        /// <summary>
        /// A fourth argument of 0x0001 selects the second element under number 301. The trailing
        /// label is identical to the one above, so only the name and the argument tell the two
        /// apart.
        /// </summary>
        public static XML.ParameterAddress P0_301_1_0 //P-KlasseAktuell
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x0000012D, 0x0001, 0000); }
        }

        /// <summary>
        /// 0x12E is 302. It is split in the same way as 301, into a fourth argument of 0x0000 here
        /// and 0x0001 in the next entry.
        /// </summary>
        public static XML.ParameterAddress P0_302_0_0 //P-KlasseLetzte
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x0000012E, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_302_1_0 //P-KlasseLetzte
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x0000012E, 0x0001, 0000); }
        }

        /// <summary>
        /// 0x135 is 309. Like 301 and 302, it is split into two entries by the fourth argument, 0
        /// and 1.
        /// </summary>
        public static XML.ParameterAddress P0_309_0_0 //RegenerationPowerError.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00000135, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_309_1_0 //RegenerationPowerError.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00000135, 0x0001, 0000); }
        }

        /// <summary>
        /// 0xC1C is 12 * 256 + 28 = 3100. The name keeps that decimal value, which is not adjacent
        /// to the 309 just above. The fourth argument again splits it into elements 0 and 1.
        /// </summary>
        public static XML.ParameterAddress P0_3100_0_0 //RegenerationPowerError.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00000C1C, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_3100_1_0 //RegenerationPowerError.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00000C1C, 0x0001, 0000); }
        }

        /// <summary>
        /// 0x193E9 is 0x19000 (102400) plus 0x3E9 (1001), giving 103401. This entry and the next
        /// differ only in the fourth argument, 0 and 1, while their labels name different fields.
        /// </summary>
        public static XML.ParameterAddress P0_103401_0_0 //ErrorCodeCurrentFirmware.LastError.TimeStamp
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x000193E9, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103401_1_0 //ErrorCodeCurrentFirmware.FirstError.TimeStamp
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x000193E9, 0x0001, 0000); }
        }

        /// <summary>
        /// 0x18894 is 100500. The entries from here run up to 0x1889E (100510), and the numbers
        /// jump from 100505 to 100508. Each number here carries a single element with fourth and
        /// fifth arguments of zero.
        /// </summary>
        public static XML.ParameterAddress P0_100500_0_0 //DiagnosisLogStorageStatus.StorageLog
        {
            get { return new XML.ParameterAddress("DiagnosisLogStorageStatus", 0x0000, 0x00018894, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100501_0_0 //DiagnosisLogStorageStatus.FirstEntryInOverflowBuffer
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00018895, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100502_0_0 //DiagnosisLogStorageStatus.MaximumNumberOfEntries
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00018896, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100503_0_0 //DiagnosisLogStorageStatus.NumberOfStoredEntries
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00018897, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100504_0_0 //DiagnosisLogStorageStatus.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00018898, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100505_0_0 //DiagnosisLogStorageStatus.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00018899, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x1889C is 100508. Its label matches the one on 100504, so only the number tells the two
        /// DiagnosisLevel entries apart.
        /// </summary>
        public static XML.ParameterAddress P0_100508_0_0 //DiagnosisLogStorageStatus.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x0001889C, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_100509_0_0 //DiagnosisLogStorageStatus.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x0001889D, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x1889E is 100510, the last entry in the 1005xx block. It uses the plain UINT32 type
        /// string.
        /// </summary>
        public static XML.ParameterAddress P0_100510_0_0 //ActiveErrorNotification
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x0001889E, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x19384 is 0x19000 (102400) plus 0x384 (900), giving 103300. Four properties share this
        /// number with a fourth argument of 0 and a fifth argument of 0 to 3, and the last digit of
        /// each name follows the fifth argument. None of the properties takes parameters, so the
        /// {i1} and {i2} positions in the labels are not carried by these addresses.
        /// </summary>
        public static XML.ParameterAddress P0_103300_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].SourceInstance
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019384, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103300_0_1 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].SystemInstance
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019384, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_103300_0_2 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Code
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019384, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_103300_0_3 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Group
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019384, 0x0000, 0003); }
        }

        /// <summary>
        /// 0x19385 is 103301. It uses the same four-way split on the fifth argument (0 to 3) as
        /// 103300, but with the UINT32 type instead of UINT16.
        /// </summary>
        public static XML.ParameterAddress P0_103301_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].TimeStamp
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00019385, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103301_0_1 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Data1
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00019385, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_103301_0_2 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Data2
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00019385, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_103301_0_3 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Data3
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00019385, 0x0000, 0003); }
        }

        /// <summary>
        /// The numbers 103302, 103303 and 103304 each repeat the four-way split on the fifth
        /// argument. Each number keeps a single type string across its four elements: UINT16,
        /// DiagnosisLevel and DiagnosisOptions in turn.
        /// </summary>
        public static XML.ParameterAddress P0_103302_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Type
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019386, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103302_0_1 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Level
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019386, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_103302_0_2 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.SourceInstance
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019386, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_103302_0_3 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.DiagnosisInstance
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00019386, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_103303_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Level.Reaction
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00019387, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103303_0_1 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Level.Confirmation
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00019387, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_103303_0_2 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Level.Notifcation
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00019387, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_103303_0_3 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Level.Affected
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x00019387, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_103304_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Options.Visibility
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00019388, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103304_0_1 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Options.Storage
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00019388, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_103304_0_2 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Options.Clearability
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00019388, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_103304_0_3 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Options.Log
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x00019388, 0x0000, 0003); }
        }

        /// <summary>
        /// From 0x19389 (103305) to 0x1938D (103309), each number carries a single element with
        /// fourth and fifth arguments of zero. Their type strings vary between UINT32, BOOL,
        /// FLOAT32 and DiagnosisTriggerEvent.
        /// </summary>
        public static XML.ParameterAddress P0_103305_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.AdditionalInformation
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00019389, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103306_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Active
        {
            get { return new XML.ParameterAddress("BOOL", 0x0000, 0x0001938A, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103307_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.Parameters
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x0001938B, 0x0000, 0000); }
        }

        /// <summary>
        /// DiagnosisTriggerEvent appears only here as a type string. The same string reaches the
        /// constructor like any other, with 0x1938C being 103308.
        /// </summary>
        public static XML.ParameterAddress P0_103308_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.TriggerEvent
        {
            get { return new XML.ParameterAddress("DiagnosisTriggerEvent", 0x0000, 0x0001938C, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_103309_0_0 //DiagnosisLog.OverflowBuffer[{i1}][{i2}].Sequence.NotifyHost
        {
            get { return new XML.ParameterAddress("BOOL", 0x0000, 0x0001938D, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x29E is 2 * 256 + 158 = 670. The number is used with a type string named like the
        /// parameter rather than a primitive width.
        /// </summary>
        public static XML.ParameterAddress P0_670_0_0 //SwitchingFrequency
        {
            get { return new XML.ParameterAddress("SwitchingFrequency", 0x0000, 0x0000029E, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_671_0_0 //PowerOptimizationLimitError.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x0000029F, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_672_0_0 //PowerOptimizationLimitError.DiagnosisOptions
        {
            get { return new XML.ParameterAddress("DiagnosisOptions", 0x0000, 0x000002A0, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x1DB0 is 29 * 256 + 176 = 7600. The block continues through 0x1DB9 (7609), and the
        /// numbers jump from 7601 to 7603.
        /// </summary>
        public static XML.ParameterAddress P0_7600_0_0 //BusVoltage
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00001DB0, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7601_0_0 //FsopHmiStatusStoFeedback
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00001DB1, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x1DB3 is 7603. Nine CHAR entries share it with a fourth argument of 0 and a fifth
        /// argument of 0 to 8, one entry per element position. Position 3, for example, is
        /// P0_7603_0_3 with fifth argument 3.
        /// </summary>
        public static XML.ParameterAddress P0_7603_0_0 //DataStorage.BackupMode[0]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7603_0_1 //DataStorage.BackupMode[1]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_7603_0_2 //DataStorage.BackupMode[2]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_7603_0_3 //DataStorage.BackupMode[3]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_7603_0_4 //DataStorage.BackupMode[4]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0004); }
        }

        public static XML.ParameterAddress P0_7603_0_5 //DataStorage.BackupMode[5]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0005); }
        }

        public static XML.ParameterAddress P0_7603_0_6 //DataStorage.BackupMode[6]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0006); }
        }

        public static XML.ParameterAddress P0_7603_0_7 //DataStorage.BackupMode[7]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0007); }
        }

        /// <summary>
        /// The fifth argument 0008 is the decimal value 8, because C# has no octal integer literals
        /// and leading zeros do not change a value. That makes this the ninth and last element
        /// under 7603.
        /// </summary>
        public static XML.ParameterAddress P0_7603_0_8 //DataStorage.BackupMode[8]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB3, 0x0000, 0008); }
        }

        /// <summary>
        /// 0x1DB4 is 7604. It has six CHAR elements, with the fifth argument running 0 to 5, three
        /// fewer than 7603.
        /// </summary>
        public static XML.ParameterAddress P0_7604_0_0 //DataStorage.FileSystem[0]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7604_0_1 //DataStorage.FileSystem[1]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_7604_0_2 //DataStorage.FileSystem[2]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_7604_0_3 //DataStorage.FileSystem[3]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_7604_0_4 //DataStorage.FileSystem[4]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0004); }
        }

        public static XML.ParameterAddress P0_7604_0_5 //DataStorage.FileSystem[5]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB4, 0x0000, 0005); }
        }

        /// <summary>
        /// 0x1DB5 is 7605. Like 7604, it has six CHAR elements with the fifth argument running 0 to
        /// 5.
        /// </summary>
        public static XML.ParameterAddress P0_7605_0_0 //DataStorage.FsopArea[0]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7605_0_1 //DataStorage.FsopArea[1]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_7605_0_2 //DataStorage.FsopArea[2]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_7605_0_3 //DataStorage.FsopArea[3]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_7605_0_4 //DataStorage.FsopArea[4]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0004); }
        }

        public static XML.ParameterAddress P0_7605_0_5 //DataStorage.FsopArea[5]
        {
            get { return new XML.ParameterAddress("CHAR", 0x0000, 0x00001DB5, 0x0000, 0005); }
        }

        /// <summary>
        /// 0x1DB6 is 7606. From here through 7609, each number carries a single element, UINT16 for
        /// this one and UINT32 for the rest.
        /// </summary>
        public static XML.ParameterAddress P0_7606_0_0 //DataStorage.FsopAreaByteLength
        {
            get { return new XML.ParameterAddress("UINT16", 0x0000, 0x00001DB6, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7607_0_0 //DataStorage.FsopData
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00001DB7, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7608_0_0 //DataStorage.LicenceData
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00001DB8, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_7609_0_0 //DataStorage.LicenceDataLength
        {
            get { return new XML.ParameterAddress("UINT32", 0x0000, 0x00001DB9, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x2D0 is 2 * 256 + 208 = 720. The type string EcEsmState is passed verbatim, and the
        /// space inside the label has no effect on the address.
        /// </summary>
        public static XML.ParameterAddress P0_720_0_0 //EthernetPowerlink.NMT State
        {
            get { return new XML.ParameterAddress("EcEsmState", 0x0000, 0x000002D0, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x3 is 3, the smallest number in the table. Its position between 720 and 750 shows again
        /// that entries are not kept in numeric order.
        /// </summary>
        public static XML.ParameterAddress P0_3_0_0 //Velocity
        {
            get { return new XML.ParameterAddress("FLOAT32", 0x0000, 0x00000003, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x2EE is 2 * 256 + 238 = 750. Five UINT08 entries share it with a fifth argument of 0 to
        /// 4. The type string is spelled with a leading zero, as in every UINT08 entry, and goes to
        /// the constructor unchanged.
        /// </summary>
        public static XML.ParameterAddress P0_750_0_0 //Firmware.Version.Major
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EE, 0x0000, 0000); }
        }

        public static XML.ParameterAddress P0_750_0_1 //Firmware.Version.Minor
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EE, 0x0000, 0001); }
        }

        public static XML.ParameterAddress P0_750_0_2 //Firmware.Version.Revision
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EE, 0x0000, 0002); }
        }

        public static XML.ParameterAddress P0_750_0_3 //Firmware.Version.Build
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EE, 0x0000, 0003); }
        }

        public static XML.ParameterAddress P0_750_0_4 //Firmware.Version.ServicePack
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EE, 0x0000, 0004); }
        }

        /// <summary>
        /// 0x2EF is 751. It carries a single UINT08 element, with fourth and fifth arguments of
        /// zero.
        /// </summary>
        public static XML.ParameterAddress P0_751_0_0 //ProductCode
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002EF, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x2F0 is 752, another single UINT08 element. It sits directly after the 750 group and
        /// 751 in the numbering.
        /// </summary>
        public static XML.ParameterAddress P0_752_0_0 //Firmware.Development
        {
            get { return new XML.ParameterAddress("UINT08", 0x0000, 0x000002F0, 0x0000, 0000); }
        }

        /// <summary>
        /// 0x2F1 is 753. This is the last property in the class and the upper bound named in the
        /// file name.
        /// </summary>
        public static XML.ParameterAddress P0_753_0_0 //FirmwareDownload.DiagnosisLevel
        {
            get { return new XML.ParameterAddress("DiagnosisLevel", 0x0000, 0x000002F1, 0x0000, 0000); }
        }
    }
}
