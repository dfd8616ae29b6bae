/*
 * Declares, inside the partial class CMXRC2VarsT, the enums that give fixed integer codes to
 * controller, axis, encoder, CAN and analog settings, and the interfaces through which nested
 * groups of variables are read. Each interface exposes typed variables (StringVar, DoubleVar,
 * BoolVar, IntVar, LongVar) or further nested group interfaces as get-only properties. Each one
 * ends with GetVar, which returns the concrete group class so a caller can move from the interface
 * view to the object itself. Array-shaped groups add an indexer and GetCount and extend
 * IEnumerable, so they can be walked by index or with foreach.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Diagnostics;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Logging;
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        /// <summary>
        /// The values are not consecutive: 0 is kept for InvalidEnumEntry, and the two real choices
        /// sit at 20 and 22. A stored 22 therefore reads back as Entry4to20, while a
        /// default-initialised field reads as InvalidEnumEntry.
        /// </summary>
        public enum AnalogModeCurrentEnum
        {
            InvalidEnumEntry = 0,
            Entry0to20 = 20,
            Entry4to20 = 22,
        }

        /// <summary>
        /// Unlike the current mode, this enum has no invalid entry, so 0 is a real choice: a
        /// default-initialised value selects Entry0to10.
        /// </summary>
        public enum AnalogModeVoltageEnum
        {
            Entry0to10 = 0,
            PlusMinus10 = 1,
        }

        public enum AxisTypeEnum
        {
            LIN = 0,
            ROT = 1,
        }

        /// <summary>
        /// Each member's value equals the number in its name, so casting to int gives 500 for
        /// Entry500. As in the other enums with such an entry, 0 stands for InvalidEnumEntry.
        /// </summary>
        public enum CANBaudrateEnum
        {
            InvalidEnumEntry = 0,
            Entry125 = 125,
            Entry250 = 250,
            Entry500 = 500,
            Entry1000 = 1000,
        }

        public enum ControllerInterfaceEnum
        {
            StandAlone = 0,
            IO = 1,
            IOProfibus = 2,
            Profibus = 3,
            Codesys = 4,
        }

        /// <summary>
        /// This enum has the same names and values as CANBaudrateEnum but is a separate type, so
        /// moving a value between the two needs an explicit cast through int.
        /// </summary>
        public enum Encoder2BaudrateEnum
        {
            InvalidEnumEntry = 0,
            Entry125 = 125,
            Entry250 = 250,
            Entry500 = 500,
            Entry1000 = 1000,
        }

        public enum Encoder2BitOrderEnum
        {
            msb = 0,
            lsb = 1,
        }

        public enum Encoder2DataCodeEnum
        {
            binary = 0,
            grey = 1,
        }

        /// <summary>
        /// Invalid is placed at -1 so that 0 can be a real choice; as a result,
        /// default(EncoderLatchInputTypeEnum) is Sink, not Invalid.
        /// </summary>
        public enum EncoderLatchInputTypeEnum
        {
            Invalid = -1,
            Sink = 0,
            Source = 1,
        }

        /// <summary>
        /// Unknown is 0, and the other two members carry fixed codes. Any other code cast into this
        /// enum matches no named member, so Enum.IsDefined returns false for it.
        /// </summary>
        public enum ControllerVariantEnum
        {
            Unknown = 0,
            CP250 = 0x00013E2D,
            CP252 = 0x000152A8,
        }


        /// <summary>
        /// 0 is reserved for InvalidEnumEntry, and the usable modes run consecutively from 1 to 5.
        /// </summary>
        public enum EncoderEvaluationEnum
        {
            InvalidEnumEntry = 0,
            Once = 1,
            Twice = 2,
            FourTimes = 3,
            UnsignedCounter = 4,
            SignedCounter = 5,
        }

        public enum EncoderTypeEnum
        {
            Entry24V = 0,
            RS422 = 1,
        }

        /// <summary>
        /// The declaration order differs from the numeric order, since Tripod (4) and Interpolated
        /// (5) are declared after Tgantry (8). Each value from 0 to 8 is used once. Enum.GetValues
        /// sorts by value, so it lists Tripod and Interpolated before HgantryWithoutZAxis.
        /// </summary>
        public enum HandlingTypeEnum
        {
            TwoAxesLinesXZ = 0,
            TwoAxesLinesYZ = 1,
            TwoAxesPlaneXY = 2,
            ThreeAxesCube = 3,
            HgantryWithoutZAxis = 6,
            HgantryWithZAxis = 7,
            Tgantry = 8,
            Tripod = 4,
            Interpolated = 5,
        }

        public enum AnalogEntryTypeEnum
        {
            Input = 0,
            Output = 1
        }

        /// <summary>
        /// Only the value 0 has a name here; any other id cast to this type is unnamed.
        /// </summary>
        public enum FtlSystemIdEnum
        {
            FtlSystemNothing = 0,
        }

        public enum ControllerTypeEnum
        {
            PAS = 0,
            SAS = 1,
            SST = 2
        }

        /// <summary>
        /// Every property returns a group interface nested under CmxrT, except Descriptions, which
        /// uses the array interface ITypeDescriptionArrayT declared below.
        /// </summary>
        public interface ICmxrT
        {
            CmxrT.IConfigurationT Configuration { get; }
            CmxrT.IHandlingT Handling { get; }
            CmxrT.ICoordinatesT Coordinates { get; }
            CmxrT.IPathLimitationsT PathLimitations { get; }
            CmxrT.IAxisLinkT AxisLink { get; }
            CmxrT.ITransformationsT Transformations { get; }
            CmxrT.IPeripheralT Peripheral { get; }
            CmxrT.IDynamicValuesT DynamicValues { get; }
            CmxrT.IPatchEditorT PatchEditor { get; }
            CmxrT.IUserMessagesT UserMessages { get; }
            CmxrT.IFtlSystemsT FtlSystems { get; }
            CmxrT.IProgramListT ProgramList { get; }
            ITypeDescriptionArrayT Descriptions { get; }
            CmxrT.ICodesysT Codesys { get; }
            CmxrT.IFtlEncryptionT FtlEncryption { get; }
            CmxrT GetVar();
        }

        public interface IDirectoriesT
        {
            StringVar UploadDownload { get; }
            StringVar FlashCard { get; }
            StringVar ImportExport { get; }
            DirectoriesT GetVar();
        }

        /// <summary>
        /// The IP address is held as a LongVar, a single integer value, not as text.
        /// </summary>
        public interface IInterfaceSettingsT
        {
            LongVar IpAddress { get; }
            InterfaceSettingsT GetVar();
        }

        public interface IRuntimeT
        {
            BoolVar AvoidTripodTransformationWarning { get; }
            RuntimeT.ICommunicationContentT CommunicationContent { get; }
            RuntimeT.IGuiT Gui { get; }
            RuntimeT.IDeviceDataT DeviceData { get; }
            BoolVar UploadSyncRunning { get; }
            BoolVar DownloadSyncRunning { get; }
            BoolVar ReInitializeEditorNecessary { get; }
            BoolVar IPAddressChanged { get; }
            BoolVar WriteAccess { get; }
            ITypeFirmwareVersionT FirmwareVersionLocal { get; }
            RuntimeT.IReservedIdentifiersT ReservedIdentifiers { get; }
            RuntimeT.IProgramIndexDefaultT ProgramIndexDefault { get; }
            RuntimeT.IProgramIndexProfibusT ProgramIndexProfibus { get; }
            BoolVar ProgramTableChanged { get; }
            BoolVar ProgramTableSelected { get; }
            IntVar ProgramTableCount { get; }
            RuntimeT.IProgramActiveListT ProgramActiveList { get; }
            IntVar NumberOfOptionCards { get; }
            StringVar Dummy { get; }
            RuntimeT.IFtlSystemsT FtlSystems { get; }
            StringVar ComponentDataDirectory { get; }
            RuntimeT GetVar();
        }

        public interface ISmbSettingsT
        {
            StringVar User { get; }
            StringVar Password { get; }
            SmbSettingsT GetVar();
        }

        /// <summary>
        /// This is a reduced form of ITypeAxisParametersT. It has no CanID, AxisType, Simulated or
        /// ControllerType, and its GearRatio uses the simple gear-ratio interface.
        /// </summary>
        public interface ITypeAxisParametersSimpleT
        {
            StringVar Name { get; }
            DoubleVar PositionMaximum { get; }
            DoubleVar PositionMinimum { get; }
            DoubleVar VelocityMaximum { get; }
            DoubleVar AccelerationMaximum { get; }
            DoubleVar JerkMaximum { get; }
            DoubleVar FeedFactor { get; }
            ITypeGearRatioSimpleT GearRatio { get; }
            DoubleVar ReducedVelocity { get; }
            TypeAxisParametersSimpleT GetVar();
        }

        public interface ITypeAxisParametersT
        {
            StringVar Name { get; }
            IntVar CanID { get; }
            TypeAxisTypeT AxisType { get; }
            BoolVar Simulated { get; }
            TypeControllerTypeT ControllerType { get; }
            DoubleVar PositionMinimum { get; }
            DoubleVar PositionMaximum { get; }
            DoubleVar VelocityMaximum { get; }
            DoubleVar AccelerationMaximum { get; }
            DoubleVar JerkMaximum { get; }
            DoubleVar FeedFactor { get; }
            ITypeGearRatioT GearRatio { get; }
            DoubleVar ReducedVelocity { get; }
            TypeAxisParametersT GetVar();
        }

        /// <summary>
        /// One card object carries a sub-group for every card kind (Profibus, I/O, encoder, second
        /// encoder, analog voltage, analog current and temperature), next to its Type value and the
        /// flags IsDefaultCard and IsInterfaceCard.
        /// </summary>
        public interface ITypeCardT
        {
            BoolVar IsDefaultCard { get; }
            BoolVar IsInterfaceCard { get; }
            TypeOptionCardTypeT Type { get; }
            StringVar Name { get; }
            IntVar Address { get; }
            TypeCardT.IProfibusT Profibus { get; }
            TypeCardT.IIoT Io { get; }
            TypeCardT.IEncoderT Encoder { get; }
            TypeCardT.IEncoder2T Encoder2 { get; }
            TypeCardT.IAnalogVoltageT AnalogVoltage { get; }
            TypeCardT.IAnalogCurrentT AnalogCurrent { get; }
            TypeCardT.ITemperatureT Temperature { get; }
            TypeCardT GetVar();
        }

        /// <summary>
        /// These properties return the concrete nested factor classes directly, not interfaces as
        /// most groups in this file do.
        /// </summary>
        public interface ITypeControllerConversionFactorsT
        {
            TypeControllerConversionFactorsT.CMMPAST CMMPAS { get; }
            TypeControllerConversionFactorsT.CMMSAST CMMSAS { get; }
            TypeControllerConversionFactorsT.CMMSSTT CMMSST { get; }
            TypeControllerConversionFactorsT GetVar();
        }

        public interface ITypeCoordinatesT
        {
            TypeCoordinatesT.IDisplacementsT Displacements { get; }
            TypeCoordinatesT.IOrientationAngleT OrientationAngle { get; }
            TypeCoordinatesT GetVar();
        }

        public interface ITypeDHParametersT
        {
            DoubleVar XOffset { get; }
            DoubleVar XAngle { get; }
            DoubleVar ZOffset { get; }
            DoubleVar ZAngle { get; }
            TypeDHParametersT GetVar();
        }

        /// <summary>
        /// Items come back as TypeDescriptionArrayT.IItemT through the indexer, and GetCount gives
        /// the bound for an index loop.
        /// </summary>
        public interface ITypeDescriptionArrayT : IEnumerable
        {
            TypeDescriptionArrayT.IItemT this[int index] { get; }
            int GetCount();
            TypeDescriptionArrayT GetVar();
        }
    }
}
