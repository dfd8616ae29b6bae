using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
  /// <summary>
  /// Compacted complex variant holding the base vars of CPX-CMMX data (readonly).
  /// </summary>
  public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT, IPlugInVars {
    /// <summary>
    /// Container for all the different sub-elements the plugIn has.
    /// </summary>
    public partial class RuntimeT : GenBaseComplexVar, IRuntimeT {
      
      /// <summary>
      /// Runtime data of the plugIn DLL.
      /// </summary>
      public partial class PluginT : GenBaseComplexVar, IPluginT {
        /// <summary>
        /// All the values of the current configuration
        /// </summary>
        public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT {
          
          /// <summary>
          /// Information about the communication interface to the device.
          /// <para>Readonly</para>
          /// </summary>
          public partial class InterfaceT : GenBaseComplexVar, IInterfaceT {
            /// <summary>
            /// Binds each field to the member stored under the same name, so these strings must
            /// match the names used when the members were added; a renamed or retyped member makes
            /// the lookup or the cast throw.
            /// </summary>
            private void SetFields() {
              handshake = (StringVar)Members["Handshake"];
              baudrate = (IntVar)Members["Baudrate"];
              bits = (IntVar)Members["Bits"];
              stopbits = (StringVar)Members["Stopbits"];
              parity = (StringVar)Members["Parity"];
              rXBufferSize = (IntVar)Members["RXBufferSize"];
              tXBufferSize = (IntVar)Members["TXBufferSize"];
              useTCC = (BoolVar)Members["UseTCC"];
              sendBlocks = (BoolVar)Members["SendBlocks"];
              receiveBlocks = (BoolVar)Members["ReceiveBlocks"];
            }

            #region IInterfaceT Members

            /// <summary>
            /// The members are implemented explicitly, so they can be reached only through an
            /// IInterfaceT reference, not through an InterfaceT reference.
            /// </summary>
            StringVar IInterfaceT.Handshake {
              get { return handshake; }
            }

            IntVar IInterfaceT.Baudrate {
              get { return baudrate; }
            }

            IntVar IInterfaceT.Bits {
              get { return bits; }
            }

            StringVar IInterfaceT.Stopbits {
              get { return stopbits; }
            }

            StringVar IInterfaceT.Parity {
              get { return parity; }
            }

            IntVar IInterfaceT.RXBufferSize {
              get { return rXBufferSize; }
            }

            IntVar IInterfaceT.TXBufferSize {
              get { return tXBufferSize; }
            }

            BoolVar IInterfaceT.UseTCC {
              get { return useTCC; }
            }

            BoolVar IInterfaceT.SendBlocks {
              get { return sendBlocks; }
            }

            BoolVar IInterfaceT.ReceiveBlocks {
              get { return receiveBlocks; }
            }

            /// <summary>
            /// Returns this same instance as its concrete type, so a caller that holds the
            /// interface can reach the full complex var.
            /// </summary>
            InterfaceT IInterfaceT.GetVar() {
              return this;
            }
            #endregion
          }

          /// <summary>
          /// Access to the protocols.
          /// <para>Readonly</para>
          /// </summary>
          public interface IInterfaceT {
            /// <summary>
            /// Handshake
            /// </summary>
            StringVar Handshake { get; }

            /// <summary>
            /// Baudrate
            /// </summary>
            IntVar Baudrate { get; }

            /// <summary>
            /// Bits
            /// </summary>
            IntVar Bits { get; }

            /// <summary>
            /// Stopbits
            /// </summary>
            StringVar Stopbits { get; }

            /// <summary>
            /// Parity
            /// </summary>
            StringVar Parity { get; }

            /// <summary>
            /// RXBufferSize
            /// </summary>
            IntVar RXBufferSize { get; }

            /// <summary>
            /// TXBufferSize
            /// </summary>
            IntVar TXBufferSize { get; }
            
            /// <summary>
            /// Each of these flags is read from the member of the same name in
            /// InterfaceT.SetFields.
            /// </summary>
            BoolVar UseTCC { get; }
            BoolVar SendBlocks { get; }
            BoolVar ReceiveBlocks { get; }

            InterfaceT GetVar();
          }

          /// <summary>
          /// Contains values describing the current system of measurement selected.
          /// </summary>
          public interface ISystemOfMeasurementT {
            /// <summary>
            /// Variable containing the previous index (before the system was changed by the user).
            /// <para>If the user did not change the system, the previous index will be
            /// equal to Index variable value. Otherwise, OldIndex shows us what was the previous
            /// index, while Index show us the current (new) system index.</para>
            /// <para>Readonly</para>
            /// </summary>
            IntVar OldIndex { get; }

            /// <summary>
            /// Variable containing the current index of system of measurement selection.
            /// <para>If the user did not change the system, the previous index will be
            /// equal to Index variable value. Otherwise, OldIndex shows us what was the previous
            /// index, while Index show us the current (new) system index.</para>
            /// <para>Readonly</para>
            /// </summary>
            IntVar Index { get; }

            /// <summary>
            /// Variable containing the index of the motor table corresponding to the currently
            /// selected linear user defined system.
            /// <para>Readonly</para>
            /// </summary>
            IntVar UserDefinedMotorIndexLinear { get; }

            /// <summary>
            /// Variable containing the index of the motor table corresponding to the currently
            /// selected rotational user defined system.
            /// <para>Readonly</para>
            /// </summary>
            IntVar UserDefinedMotorIndexRotation { get; }

            /// <summary>
            /// Tells us the currently selected linear unit type.
            /// <para>Limited to: [DrivesUnitType.None, DrivesUnitType.Linear]</para>
            /// <para>Note: Call the status functions to effectively set this vars</para>
            /// <para>Readonly</para>
            /// </summary>
            TypeUnitTypeLinearT UnitTypeLinear { get; }

            /// <summary>
            /// Tells us the currently selected rotation unit type.
            /// <para>Limited to: [DrivesUnitType.None, DrivesUnitType.Rotation]</para>
            /// <para>Note: Call the status functions to effectively set this vars</para>
            /// <para>Readonly</para>
            /// </summary>
            TypeUnitTypeRotationT UnitTypeRotation { get; }

            /// <summary>
            /// Tells us the selected linear unit type (bugged).
            /// <para>Limited to: [DrivesUnitType.None, DrivesUnitType.Linear]</para>
            /// <para>Note: Call the status functions to effectively set this vars</para>
            /// <para>Readonly</para>
            /// </summary>
            TypeUnitTypeLinearT TempUnitTypeLinear { get; }

            /// <summary>
            /// Tells us the selected rotation unit type (bugged).
            /// <para>Limited to: [DrivesUnitType.None, DrivesUnitType.Rotation]</para>
            /// <para>Note: Call the status functions to effectively set this vars</para>
            /// <para>Readonly</para>
            /// </summary>
            TypeUnitTypeRotationT TempUnitTypeRotation { get; }

            /// <summary>
            /// Returns the concrete SystemOfMeasurementT, in the same way as the other GetVar
            /// methods.
            /// </summary>
            ConfigurationT.SystemOfMeasurementT GetVar();
          }
        }

        /// <summary>
        /// All the values of the current generic configuration
        /// </summary>
        public interface IConfigurationT {
          /// <summary>
          /// Is true if the current configuration is valid.
          /// <para>Use this flag to disable controls in the forms.</para>
          /// <para>Can be written by the PlugIn manager or the GUI.</para>
          /// <para>Readonly</para>
          /// </summary>
          BoolVar IsConfigurationValid { get; }

          /// <summary>
          /// Information about communication with the device.
          /// <para>Readonly</para>
          /// </summary>
          ConfigurationT.IInterfaceT Interface { get; }

          /// <summary>
          /// Each flag is exposed as a BoolVar, not as a plain bool, so callers hold the variable
          /// itself.
          /// </summary>
          BoolVar ConfigurationChanging { get; }

          BoolVar SimulationPending { get; }

          BoolVar UserWantsToReset { get; }

          BoolVar UserWantsToDeletePositionTable { get; }

          /// <summary>
          /// Variable that tells us if the user is changing the homing direction.
          /// <para>Useful for hide some warning controls in the GUI.</para>
          /// </summary>
          BoolVar HomingDirectionChanging { get; }

          /// <summary>
          /// Variable that tells us if the user is changing the measurement system.
          /// <para>Useful for hide some controls in the GUI.</para>
          /// </summary>
          BoolVar ChangingMeasurementSystem { get; }

          /// <summary>
          /// Contains values describing the current system of measurement selected.
          /// </summary>
          ConfigurationT.ISystemOfMeasurementT SystemOfMeasurement { get; }

          /// <summary>
          /// Returns itself
          /// </summary>
          ConfigurationT GetVar();
        }

        /// <summary>
        /// Data of the plugins dockingstation
        /// </summary>
        public class DockingT : GenBaseComplexVar, IDockingT {

          #region (internal) variables

          BoolVar dynamicDataControlUndocked;
          BoolVar testModeControlUndocked;

          #endregion (internal) variables

          /// <summary>
          /// Constructor.
          /// </summary>
          public DockingT(string name, VariantFactory varFactory)
            : base(name) {
              // The container is marked with DefaultSaveData and its save mode is set to None
              // before its members are added.
              this.DefaultSaveData = true;
              SaveMode = SaveModes.None;

              // add vars to list
              Add(testModeControlUndocked = new BoolVar("TestModeControlUndocked"));
              // Both undock flags are added here, and each is marked with DefaultSaveData below.
              Add(dynamicDataControlUndocked = new BoolVar("DynamicDataControlUndocked"));

              // set
              testModeControlUndocked.DefaultSaveData = true;
              dynamicDataControlUndocked.DefaultSaveData = true;

              // fix
              this.Fixed = true;
            }

          /// <summary>
          /// Copy constructor.
          /// </summary>
          public DockingT(DockingT source)
            : base(source) {
              // The base copy constructor builds the member set, so the typed fields are taken
              // from Members afterwards instead of being copied from the source's fields.
              SetFields();
            }

          /// <summary>
          /// Protected copy constructor. Ignore BeginInit and do not copy expressions.
          /// </summary>
          protected DockingT(DockingT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) {
              // Same rebinding as the public copy constructor; the fields must point at this
              // copy's members, not the source's.
              SetFields();
            }

          /// <summary>
          /// This override only calls the base, so initialization is the same as in
          /// GenBaseComplexVar.
          /// </summary>
          protected override void DoInit(CalculatorFactory calcFactory) {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// The names here must match those passed to the BoolVar constructors in the main
          /// constructor, otherwise the copy constructors fail.
          /// </summary>
          private void SetFields() {
            dynamicDataControlUndocked = (BoolVar)Members["DynamicDataControlUndocked"];
            testModeControlUndocked = (BoolVar)Members["TestModeControlUndocked"];
          }

          #region IPluginT.IDockingT Members
          BoolVar IDockingT.DynamicDataControlUndocked {
            get { return dynamicDataControlUndocked; }
          }

          BoolVar IDockingT.TestModeControlUndocked {
            get { return testModeControlUndocked; }
          }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          DockingT IDockingT.GetVar() {
            return this;
          }
          #endregion
        }

        /// <summary>
        /// Data of the plugins dockingstation
        /// </summary>
        public interface IDockingT {
          /// <summary>
          /// Tells, if the 'Dynamic Data' Control is docked.
          /// </summary>
          BoolVar DynamicDataControlUndocked { get; }

          /// <summary>
          /// Tells, if the 'Test Mode' Control is docked.
          /// </summary>
          BoolVar TestModeControlUndocked { get; }

          /// <summary>
          /// Returns the concrete DockingT behind this interface.
          /// </summary>
          DockingT GetVar();
        }

        /// <summary>
        /// Data of the plugins memory card handling variables
        /// </summary>
        public interface IMemoryCardT {
          /// <summary>
          /// name of the memory card file the current content is copied to or was read from.
          /// </summary>
          StringVar FileNameCurrent { get; }

          /// <summary>
          /// Name of the memory card file read from or ti be saved to as specified by the user
          /// </summary>
          StringVar FileNameNew { get; }

          /// <summary>
          /// Returns PluginT.MemoryCardT, a different type from DataT.MemoryCardT.
          /// </summary>
          MemoryCardT GetVar();
        }

        /// <summary>
        ///  Status information about the device
        /// </summary>
        public interface IStatusT {
          /// <summary>
          /// Tells, whether the Firmware has the correct version.
          /// </summary>
          BoolVar FirmwareOutdated { get; }

          /// <summary>
          /// Tells, whether a copy operation (CF &lt;-&gt; RAM) is currently active.
          /// </summary>
          BoolVar CopyingActive { get; }

          /// <summary>
          /// Returns the concrete StatusT behind this interface.
          /// </summary>
          StatusT GetVar();
        }
      }

      /// <summary>
      /// Runtime data of device.
      /// <para>Readonly</para>
      /// </summary>
      public partial class DeviceT : GenBaseComplexVar, IDeviceT {
        #region (internal) variables

        // ComplexVar
        DataT data;
        /// <summary>
        /// Each field is set from Members in SetFields, so it must not be assigned any other way.
        /// </summary>
        StateT state;
        FirmwareDownloadT firmwareDownload;

        BoolVar ignoreMotorOverheatError;
        #endregion (internal) variables

        /// <summary>
        /// create instance of DeviceT with all sub items
        /// </summary>
        public DeviceT(string name, VariantFactory varFactory)
          : base(name) {
            // The device container is marked with DefaultSaveData and its save mode is set to
            // None, as DockingT is.
            this.DefaultSaveData = true;
            SaveMode = SaveModes.None;

            // add complex vars to list
            Add(data = new DataT("Data", varFactory));
            // Each sub-container is added under the name that SetFields looks up; the order of
            // these Add calls is the order of the members.
            Add(state = new StateT("State", varFactory));
            Add(firmwareDownload = new FirmwareDownloadT("FirmwareDownload", varFactory));

            // The overheat flag is a direct member of DeviceT, not of DataT or StateT.
            Add(ignoreMotorOverheatError = new BoolVar("IgnoreMotorOverheatError"));
            // The flag is given DefaultSaveData and save mode None explicitly, in the same way as
            // its container.
            ignoreMotorOverheatError.DefaultSaveData = true;
            ignoreMotorOverheatError.SaveMode = SaveModes.None;

            // fix
            this.Fixed = true;
          }


        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DeviceT(DeviceT source)
          : base(source) {
            // Rebinds data, state, firmwareDownload and the overheat flag to this copy's members
            // after the base copy constructor has filled Members.
            SetFields();
          }

        /// <summary>
        /// Protected copy constructor. Ignore BeginInit and do not copy expressions.
        /// </summary>
        protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions)
          : base(source, beginInit, excludeExpressions) {
            // Same rebinding as the public copy constructor, for copies made with the beginInit
            // and excludeExpressions options.
            SetFields();
          }

        /// <summary>
        /// This override only calls the base, so initialization is the same as in
        /// GenBaseComplexVar.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory) {
          base.DoInit(calcFactory);
        }

        /// <summary>
        /// The names and casts here must match the types and names added in the main constructor; a
        /// nested type changed there must be changed here too.
        /// </summary>
        private void SetFields() {
          data = (DataT)Members["Data"];
          state = (StateT)Members["State"];
          firmwareDownload = (FirmwareDownloadT)Members["FirmwareDownload"];

          ignoreMotorOverheatError = (BoolVar)Members["IgnoreMotorOverheatError"];
        }

        #region IDeviceT Members
        /// <summary>
        /// The sub-containers are exposed through their interfaces; a caller that needs the
        /// concrete type uses GetVar.
        /// </summary>
        IDataT IDeviceT.Data {
          get { return data; }
        }

        IStateT IDeviceT.State {
          get { return state; }
        }

        IFirmwareDownloadT IDeviceT.FirmwareDownload {
          get { return firmwareDownload; }
        }

        BoolVar IDeviceT.IgnoreMotorOverheatError {
          get { return ignoreMotorOverheatError; }
        }

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        DeviceT IDeviceT.GetVar() {
          return this;
        }
        #endregion

        /// <summary>
        /// Access to the single variables
        /// </summary>
        public class DataT : GenBaseComplexVar, IDataT {
          #region (internal) variables

          // BaseVars
          StringVar manufacturer;
          StringVar expectedManufacturer;

          StringVar hardwareVersionText;
          /// <summary>
          /// The software version limits are held as LongVar, while the hardware and firmware
          /// versions are held as text.
          /// </summary>
          LongVar minimumRequiredSoftwareVersion;
          LongVar recommendedRequiredSoftwareVersion;
          StringVar firmwareVersionText;

          /// <summary>
          /// ControlInterface is a LongVar; the option slots use TypeConfigurationOptionSlotT.
          /// </summary>
          LongVar controlInterface;
          TypeConfigurationOptionSlotT optionSlot0;
          TypeConfigurationOptionSlotT optionSlot1;

          MemoryCardT memoryCard;
          #endregion (internal) variables

          /// <summary>
          /// Constructor.
          /// </summary>
          public DataT(string name, VariantFactory varFactory)
            : base(name) {
              // Only the container gets DefaultSaveData here; its save mode is left unchanged,
              // unlike DeviceT and DockingT.
              this.DefaultSaveData = true;

              // add vars to list
              Add(manufacturer = new StringVar("Manufacturer"));
              Add(expectedManufacturer = new StringVar("ExpectedManufacturer"));

              Add(hardwareVersionText = new StringVar("HardwareVersionText"));
              Add(minimumRequiredSoftwareVersion = new LongVar("MinimumRequiredSoftwareVersion"));
              Add(recommendedRequiredSoftwareVersion = new LongVar("RecommendedRequiredSoftwareVersion"));

              Add(firmwareVersionText = new StringVar("FirmwareVersionText"));

              Add(controlInterface = new LongVar("ControlInterface"));
              // The two option slots and the memory card are complex members; they do not get
              // DefaultSaveData in this constructor.
              Add(optionSlot0 = new TypeConfigurationOptionSlotT("OptionSlot0", varFactory));
              Add(optionSlot1 = new TypeConfigurationOptionSlotT("OptionSlot1", varFactory));

              Add(memoryCard = new MemoryCardT("MemoryCard", varFactory));

              // initialize
              firmwareVersionText.DefaultSaveData = true;
              // Every simple member added above gets DefaultSaveData; the order of these
              // assignments does not matter.
              manufacturer.DefaultSaveData = true;
              recommendedRequiredSoftwareVersion.DefaultSaveData = true;
              expectedManufacturer.DefaultSaveData = true;
              controlInterface.DefaultSaveData = true;
              hardwareVersionText.DefaultSaveData = true;
              minimumRequiredSoftwareVersion.DefaultSaveData = true;

              // fix
              this.Fixed = true;
            }

          /// <summary>
          /// Copy constructor.
          /// </summary>
          public DataT(DataT source)
            : base(source) {
              // Rebinds every DataT field, including the option slots and the memory card, to the
              // members of this copy.
              SetFields();
            }

          /// <summary>
          /// Protected copy constructor. Ignore BeginInit and do not copy expressions.
          /// </summary>
          protected DataT(DataT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) {
              // Same rebinding as the public copy constructor, for copies made with the beginInit
              // and excludeExpressions options.
              SetFields();
            }

          /// <summary>
          /// This override only calls the base, so initialization is the same as in
          /// GenBaseComplexVar.
          /// </summary>
          protected override void DoInit(CalculatorFactory calcFactory) {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// Each cast must match the type created for that name in the constructor; for example
          /// "ControlInterface" is a LongVar, not an IntVar.
          /// </summary>
          private void SetFields() {
            manufacturer = (StringVar)Members["Manufacturer"];
            expectedManufacturer = (StringVar)Members["ExpectedManufacturer"];

            hardwareVersionText = (StringVar)Members["HardwareVersionText"];
            minimumRequiredSoftwareVersion = (LongVar)Members["MinimumRequiredSoftwareVersion"];
            recommendedRequiredSoftwareVersion = (LongVar)Members["RecommendedRequiredSoftwareVersion"];

            firmwareVersionText = (StringVar)Members["FirmwareVersionText"];

            controlInterface = (LongVar)Members["ControlInterface"];
            optionSlot0 = (TypeConfigurationOptionSlotT)Members["OptionSlot0"];
            optionSlot1 = (TypeConfigurationOptionSlotT)Members["OptionSlot1"];

            memoryCard = (MemoryCardT)Members["MemoryCard"];
          }

          #region IDataT Members
          StringVar IDataT.Manufacturer {
            get { return manufacturer; }
          }

          StringVar IDataT.ExpectedManufacturer {
            get { return expectedManufacturer; }
          }

          StringVar IDataT.HardwareVersionText {
            get { return hardwareVersionText; }
          }

          LongVar IDataT.MinimumRequiredSoftwareVersion {
            get { return minimumRequiredSoftwareVersion; }
          }

          LongVar IDataT.RecommendedRequiredSoftwareVersion {
            get { return recommendedRequiredSoftwareVersion; }
          }

          StringVar IDataT.FirmwareVersionText {
            get { return firmwareVersionText; }
          }

          LongVar IDataT.ControlInterface {
            get { return controlInterface; }
          }

          TypeConfigurationOptionSlotT IDataT.OptionSlot0 {
            get { return optionSlot0; }
          }

          TypeConfigurationOptionSlotT IDataT.OptionSlot1 {
            get { return optionSlot1; }
          }

          /// <summary>
          /// Exposed as the nested IMemoryCardT, which is DataT.IMemoryCardT, not the
          /// PluginT.IMemoryCardT with the file name strings.
          /// </summary>
          IMemoryCardT IDataT.MemoryCard {
            get { return memoryCard; }
          }

          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          DataT IDataT.GetVar() {
            return this;
          }
          #endregion

          /// <summary>
          /// Data of the plugins memory card handling variables
          /// </summary>
          public class MemoryCardT : GenBaseComplexVar, IMemoryCardT {
            #region (internal) variables

            BoolVar initialized;
            BoolVar readAfterStartup;

            IntVar fileNameLow;
            IntVar fileNameHigh;
            #endregion (internal) variables

            /// <summary>
            /// create instance of complex var with all sub items
            /// </summary>
            public MemoryCardT(string name, VariantFactory varFactory)
              : base(name) {
                // Both file name parts and both flags are given DefaultSaveData below.
                this.DefaultSaveData = true;

                // add vars to list
                Add(initialized = new BoolVar("Initialized"));
                Add(readAfterStartup = new BoolVar("ReadAfterStartup"));

                // A file name is kept in two integer parts, low and high, as described on
                // IMemoryCardT.FileNameLow.
                Add(fileNameLow = new IntVar("FileNameLow"));
                Add(fileNameHigh = new IntVar("FileNameHigh"));

                fileNameLow.DefaultSaveData = true;
                fileNameHigh.DefaultSaveData = true;

                readAfterStartup.DefaultSaveData = true;
                initialized.DefaultSaveData = true;

                // fix
                this.Fixed = true;
              }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            public MemoryCardT(MemoryCardT source)
              : base(source) {
                // Rebinds the four memory card fields to this copy's members, matching the names
                // used in the constructor.
                SetFields();
              }

            /// <summary>
            /// Protected copy constructor. Ignore BeginInit and do not copy expressions.
            /// </summary>
            protected MemoryCardT(MemoryCardT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions) {
                // Same rebinding as the public copy constructor, for copies made with the
                // beginInit and excludeExpressions options.
                SetFields();
              }

            /// <summary>
            /// This override only calls the base, so initialization is the same as in
            /// GenBaseComplexVar.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            /// <summary>
            /// Names and types must stay in step with the Add calls in the constructor.
            /// </summary>
            private void SetFields() {
              initialized = (BoolVar)Members["Initialized"];
              readAfterStartup = (BoolVar)Members["ReadAfterStartup"];

              fileNameLow = (IntVar)Members["FileNameLow"];
              fileNameHigh = (IntVar)Members["FileNameHigh"];
            }

            #region IPluginT.MemoryCardT Members
            BoolVar IMemoryCardT.Initialized {
              get { return initialized; }
            }

            BoolVar IMemoryCardT.ReadAfterStartup {
              get {
                return readAfterStartup;
              }
            }

            IntVar IMemoryCardT.FileNameLow {
              get { return fileNameLow; }
            }

            IntVar IMemoryCardT.FileNameHigh {
              get { return fileNameHigh; }
            }

            /// <summary>
            /// Returns this same instance, not a copy.
            /// </summary>
            MemoryCardT IMemoryCardT.GetVar() {
              return this;
            }

            #endregion
          }

          /// <summary>
          /// Data of the plugins memory card handling variables
          /// </summary>
          public interface IMemoryCardT {
            /// <summary>
            /// Initialized and ReadAfterStartup are stored with DefaultSaveData set, as the
            /// MemoryCardT constructor shows.
            /// </summary>
            BoolVar Initialized { get; }

            BoolVar ReadAfterStartup { get; }

            /// <summary>
            /// All FileNames are limited to 8 character by the firmware
            /// FileNameLow and FileNameHigh are variables in which a name can be stored for transmission to or from the memory card.
            /// Combining both allows for a maximum of 16 byte of text
            /// </summary>
            IntVar FileNameLow { get; }

            /// <summary>
            /// see FileNameLow
            /// </summary>
            IntVar FileNameHigh { get; }

            /// <summary>
            /// Returns the concrete DataT.MemoryCardT.
            /// </summary>
            MemoryCardT GetVar();
          }
        }

        /// <summary>
        /// Access to the single variables of complex Variant FirmwareDownloadT
        /// </summary>
        public partial class FirmwareDownloadT : GenBaseComplexVar, IFirmwareDownloadT {
          #region (internal) variables

          // BaseVars
          StringVar firmwareFile;
          /// <summary>
          /// These fields are declared in this part of the partial class; they are created and
          /// bound in another part.
          /// </summary>
          StringVar rawDataFile;
          StringVar rawDataFileFullPath;
          StringVar message;

          StringVar actualVersion;
          StringVar newVersion;

          BoolVar success;
          BoolVar deviceWithoutFirmware;
          BoolVar serviceMode;
          BoolVar threadAborted;
          #endregion (internal) variables
        }
      }
    }

    
  }
}
