/*
 * Builds a tree of named variable groups for a CMMO base device inside EMCAVarsT. CmmoBaseT holds
 * five child groups, and its nested DeviceT holds three scalar variables plus thirteen sub-groups.
 * DeviceT.DataT holds values such as target and actual position, velocity, acceleration, force,
 * temperatures and voltages, and DataT.DiagnosisT holds one diagnostic memory group. Each
 * name-and-factory constructor creates its children, registers each with Add under a fixed name
 * and then sets Fixed; each copy constructor lets the base copy run first and then rebinds the
 * private fields by looking those same names up in Members. Typed access goes through explicitly
 * implemented interfaces whose GetVar returns the concrete group.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
  using Zallevia.Common;
  using Zallevia.ClosedLoopSimulation;
  using Zallevia.EditorSDK.Data;
  using Zallevia.TORNETOR.PlugInBase.Drives;
  using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

  // namespace: Zallevia.TORNETOR.PlugInImplementation.Emca
  // klass: EMCAVarsT
  public partial class EMCAVarsT
  {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      #region fields
      /// <summary>
      /// Each field caches a child that is also registered in the base member collection under the
      /// name passed to its constructor; the name-and-factory constructor sets the fields through
      /// the Add expressions, and the copy constructors set them through SetFields.
      /// </summary>
      private InterfaceT _interface;
      /// <summary>
      /// By C# name lookup this DataT is not DeviceT.DataT further down, because that nested type
      /// is only in scope inside DeviceT.
      /// </summary>
      private DataT data;
      private DeviceT device;
      private PluginT plugin;
      private RuntimeT runtime;
      #endregion


      // constructors
      public CmmoBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        // Only this group's own flag is set here; DeviceT sets its own DefaultSaveData in its
        // constructor.
        DefaultSaveData = true;

        // Interface interface
        Add(_interface = new InterfaceT("Interface", varFactory));

        // Data data
        Add(data = new DataT("Data", varFactory));

        // Device device
        Add(device = new DeviceT("Device", varFactory));

        // Plugin plugin
        Add(plugin = new PluginT("Plugin", varFactory));

        // Runtime runtime
        Add(runtime = new RuntimeT("Runtime", varFactory));

        // Set only after the fifth Add, so all five children are registered before the group is
        // marked fixed.
        this.Fixed = true;
      }

      /// <summary>
      /// The name-and-factory constructor does not run on this path, so the fields would stay null
      /// without SetFields; no VariantFactory is needed because the children come from the base
      /// copy of source.
      /// </summary>
      public CmmoBaseT(CmmoBaseT source)
        : base(source)
      {
        SetFields();
      }

      /// <summary>
      /// Passes beginInit and excludeExpressions through to the base unchanged and then rebinds the
      /// fields the same way as the public copy constructor.
      /// </summary>
      protected CmmoBaseT(CmmoBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// Each cast throws InvalidCastException if the entry stored under that name has another
      /// type, so renaming or retyping a child in the constructor must be mirrored here. For
      /// example, registering "Data" as a different type would break every copy of this group at
      /// this line.
      /// </summary>
      private void SetFields()
      {
        _interface = (InterfaceT)Members["Interface"];
        data = (DataT)Members["Data"];
        device = (DeviceT)Members["Device"];
        plugin = (PluginT)Members["Plugin"];
        runtime = (RuntimeT)Members["Runtime"];
      }

      #region interface implementation ICmmoBase
      /// <summary>
      /// These are explicit interface implementations, so the children are reachable only through
      /// an ICmmoBaseT reference; the class declares no public properties for them.
      /// </summary>
      IInterfaceT ICmmoBaseT.Interface { get { return _interface; } }
      IDataT ICmmoBaseT.Data { get { return data; } }
      IDeviceT ICmmoBaseT.Device { get { return device; } }
      IPluginT ICmmoBaseT.Plugin { get { return plugin; } }
      IRuntimeT ICmmoBaseT.Runtime { get { return runtime; } }

      /// <summary>
      /// Returns the object itself, so code that holds only the interface can get the concrete
      /// CmmoBaseT back, for example to pass it to the copy constructor.
      /// </summary>
      CmmoBaseT ICmmoBaseT.GetVar()
      {
        return this;
      }
      #endregion

      // Group DeviceT
      public partial class DeviceT : GenBaseComplexVar, IDeviceT
      {
        #region fields
        /// <summary>
        /// The three scalar variables come first, followed by thirteen sub-groups; the same sixteen
        /// names are looked up again in SetFields.
        /// </summary>
        private StringVar projectIdentifier;
        private BoolVar supportsModBus;
        private BoolVar supportsNewHomingMethods;
        private ConnectionInformationT connectionInformation;
        private InformationT information;
        private IdentificationT identification;
        private SystemOfMeasurementsT systemOfMeasurements;
        private StatusT status;
        private DataT data;
        private ConfigurationT configuration;
        private ApplicationDataT applicationData;
        private ValueMappingT valueMapping;
        private HomingT homing;
        private MotorT motor;
        private ClosedLoopT closedLoop;
        private ControllerT controller;
        #endregion


        // constructors
        public DeviceT(string name, VariantFactory varFactory)
          : base(name)
        {
          // The three scalar children get their own DefaultSaveData after they are added, and the
          // sub-groups are left to their own constructors.
          DefaultSaveData = true;

          // StringVar projectIdentifier
          Add(projectIdentifier = new StringVar("ProjectIdentifier"));

          // BoolVar supportsModBus
          Add(supportsModBus = new BoolVar("SupportsModBus"));

          // BoolVar supportsNewHomingMethods
          Add(supportsNewHomingMethods = new BoolVar("SupportsNewHomingMethods"));

          // ConnectionInformation connectionInformation
          Add(connectionInformation = new ConnectionInformationT("ConnectionInformation", varFactory));

          // Information information
          Add(information = new InformationT("Information", varFactory));

          // IdentificationT identification
          Add(identification = new IdentificationT("Identification", varFactory));

          // SystemOfMeasurementsT systemOfMeasurements
          Add(systemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory));

          // StatusT status
          Add(status = new StatusT("Status", varFactory));

          // DataT data
          Add(data = new DataT("Data", varFactory));

          // ConfigurationT configuration
          Add(configuration = new ConfigurationT("Configuration", varFactory));

          // ApplicationDataT applicationData
          Add(applicationData = new ApplicationDataT("ApplicationData", varFactory));

          // ValueMappingT valueMapping
          Add(valueMapping = new ValueMappingT("ValueMapping", varFactory));

          // HomingT homing
          Add(homing = new HomingT("Homing", varFactory));

          // MotorT motor
          Add(motor = new MotorT("Motor", varFactory));

          // ClosedLoopT closedLoop
          Add(closedLoop = new ClosedLoopT("ClosedLoop", varFactory));

          // ControllerT controller
          Add(controller = new ControllerT("Controller", varFactory));

          // Only the three scalar variables are marked here; sub-groups such as DataT set their
          // own value, as DataT does for itself in its constructor.
          projectIdentifier.DefaultSaveData = true;
          supportsModBus.DefaultSaveData = true;
          supportsNewHomingMethods.DefaultSaveData = true;

          // Marked fixed only after all sixteen children have been added.
          this.Fixed = true;
        }

        /// <summary>
        /// The children come from the base copy, and SetFields then points the sixteen fields at
        /// them by name.
        /// </summary>
        public DeviceT(DeviceT source)
          : base(source)
        {
          SetFields();
        }

        /// <summary>
        /// Forwards both flags to the base copy unchanged and then rebinds the fields by name.
        /// </summary>
        protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions)
          : base(source, beginInit, excludeExpressions)
        {
          SetFields();
        }

        /// <summary>
        /// Adds nothing to the base initialization; the calculator factory goes straight to
        /// GenBaseComplexVar.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
          base.DoInit(calcFactory);
        }

        /// <summary>
        /// Each key must match the name given to Add in the name-and-factory constructor, and each
        /// cast must match the type created there. A mismatch shows up only when a copy is made,
        /// not during the first construction.
        /// </summary>
        private void SetFields()
        {
          projectIdentifier = (StringVar)Members["ProjectIdentifier"];
          supportsModBus = (BoolVar)Members["SupportsModBus"];
          supportsNewHomingMethods = (BoolVar)Members["SupportsNewHomingMethods"];
          connectionInformation = (ConnectionInformationT)Members["ConnectionInformation"];
          information = (InformationT)Members["Information"];
          identification = (IdentificationT)Members["Identification"];
          systemOfMeasurements = (SystemOfMeasurementsT)Members["SystemOfMeasurements"];
          status = (StatusT)Members["Status"];
          data = (DataT)Members["Data"];
          configuration = (ConfigurationT)Members["Configuration"];
          applicationData = (ApplicationDataT)Members["ApplicationData"];
          valueMapping = (ValueMappingT)Members["ValueMapping"];
          homing = (HomingT)Members["Homing"];
          motor = (MotorT)Members["Motor"];
          closedLoop = (ClosedLoopT)Members["ClosedLoop"];
          controller = (ControllerT)Members["Controller"];
        }

        #region interface implementation ICmmoBase.IDevice
        /// <summary>
        /// The scalar members are exposed as their concrete StringVar and BoolVar types, while
        /// every sub-group is exposed through its interface.
        /// </summary>
        StringVar IDeviceT.ProjectIdentifier { get { return projectIdentifier; } }
        BoolVar IDeviceT.SupportsModBus { get { return supportsModBus; } }
        BoolVar IDeviceT.SupportsNewHomingMethods { get { return supportsNewHomingMethods; } }
        IConnectionInformationT IDeviceT.ConnectionInformation { get { return connectionInformation; } }
        IInformationT IDeviceT.Information { get { return information; } }
        IIdentificationT IDeviceT.Identification { get { return identification; } }
        ISystemOfMeasurementsT IDeviceT.SystemOfMeasurements { get { return systemOfMeasurements; } }
        IStatusT IDeviceT.Status { get { return status; } }
        IDataT IDeviceT.Data { get { return data; } }
        IConfigurationT IDeviceT.Configuration { get { return configuration; } }
        IApplicationDataT IDeviceT.ApplicationData { get { return applicationData; } }
        IValueMappingT IDeviceT.ValueMapping { get { return valueMapping; } }
        IHomingT IDeviceT.Homing { get { return homing; } }
        IMotorT IDeviceT.Motor { get { return motor; } }
        IClosedLoopT IDeviceT.ClosedLoop { get { return closedLoop; } }
        IControllerT IDeviceT.Controller { get { return controller; } }

        /// <summary>
        /// Returns the object itself so that holders of an IDeviceT can reach the concrete DeviceT.
        /// </summary>
        DeviceT IDeviceT.GetVar()
        {
          return this;
        }
        #endregion

        // Group DataT
        public partial class DataT : GenBaseComplexVar, IDataT
        {
          #region fields
          /// <summary>
          /// Most values come in target and actual pairs of the same typed group, for position,
          /// velocity, acceleration and force. RecordNumber and the two sample inputs each have a
          /// StringVar companion, and nothing in this class links a value to its companion string.
          /// </summary>
          private IntVar recordNumber;
          private StringVar recordNumberString;
          private TypePositionT targetPosition;
          private TypePositionT actualPosition;
          private TypeVelocityT targetVelocity;
          private TypeVelocityT actualVelocity;
          private TypeAccelerationT targetAcceleration;
          private TypeAccelerationT actualAcceleration;
          private TypeForceT targetForce;
          private TypeForceT actualForce;
          private TypeCurrentT motorCurrent;
          /// <summary>
          /// ContouringError uses the same TypePositionT type as the positions, and so do the two
          /// sample inputs.
          /// </summary>
          private TypePositionT contouringError;
          private TypeTemperatureT powerStageTemperature;
          private TypeTemperatureT cpuTemperature;
          private TypeVoltageT intermediateCircuitVoltage;
          private TypeVoltageT logicVoltage;
          private TypeI2TLevelT i2TLevel;
          private TypePositionT sampleInputRising;
          private StringVar sampleInputRisingString;
          private TypePositionT sampleInputFalling;
          private StringVar sampleInputFallingString;
          private DiagnosisT diagnosis;
          #endregion


          // constructors
          public DataT(string name, VariantFactory varFactory)
            : base(name)
          {
            // The group itself gets DefaultSaveData true and SaveMode None, and only four scalar
            // children are marked further down.
            DefaultSaveData = true;
            // This is the only group in this file that sets SaveMode.
            SaveMode = SaveModes.None;

            // IntVar recordNumber
            Add(recordNumber = new IntVar("RecordNumber"));

            // StringVar recordNumberString
            Add(recordNumberString = new StringVar("RecordNumberString"));

            // TypePositionT targetPosition
            Add(targetPosition = new TypePositionT("TargetPosition", varFactory));

            // TypePositionT actualPosition
            Add(actualPosition = new TypePositionT("ActualPosition", varFactory));

            // TypeVelocityT targetVelocity
            Add(targetVelocity = new TypeVelocityT("TargetVelocity", varFactory));

            // TypeVelocityT actualVelocity
            Add(actualVelocity = new TypeVelocityT("ActualVelocity", varFactory));

            // TypeAccelerationT targetAcceleration
            Add(targetAcceleration = new TypeAccelerationT("TargetAcceleration", varFactory));

            // TypeAccelerationT actualAcceleration
            Add(actualAcceleration = new TypeAccelerationT("ActualAcceleration", varFactory));

            // TypeForceT targetForce
            Add(targetForce = new TypeForceT("TargetForce", varFactory));

            // TypeForceT actualForce
            Add(actualForce = new TypeForceT("ActualForce", varFactory));

            // TypeCurrentT motorCurrent
            Add(motorCurrent = new TypeCurrentT("MotorCurrent", varFactory));

            // TypePositionT contouringError
            Add(contouringError = new TypePositionT("ContouringError", varFactory));

            // TypeTemperatureT powerStageTemperature
            Add(powerStageTemperature = new TypeTemperatureT("PowerStageTemperature", varFactory));

            // TypeTemperatureT cpuTemperature
            Add(cpuTemperature = new TypeTemperatureT("CpuTemperature", varFactory));

            // TypeVoltageT intermediateCircuitVoltage
            Add(intermediateCircuitVoltage = new TypeVoltageT("IntermediateCircuitVoltage", varFactory));

            // TypeVoltageT logicVoltage
            Add(logicVoltage = new TypeVoltageT("LogicVoltage", varFactory));

            // TypeI2TLevelT i2TLevel
            Add(i2TLevel = new TypeI2TLevelT("I2TLevel", varFactory));

            // TypePositionT sampleInputRising
            Add(sampleInputRising = new TypePositionT("SampleInputRising", varFactory));

            // StringVar sampleInputRisingString
            Add(sampleInputRisingString = new StringVar("SampleInputRisingString"));

            // TypePositionT sampleInputFalling
            Add(sampleInputFalling = new TypePositionT("SampleInputFalling", varFactory));

            // StringVar sampleInputFallingString
            Add(sampleInputFallingString = new StringVar("SampleInputFallingString"));

            // DiagnosisT diagnosis
            Add(diagnosis = new DiagnosisT("Diagnosis", varFactory));

            // Only the IntVar and the three StringVar children are marked; the typed value groups
            // added above get no DefaultSaveData setting in this constructor.
            recordNumber.DefaultSaveData = true;
            recordNumberString.DefaultSaveData = true;
            sampleInputRisingString.DefaultSaveData = true;
            sampleInputFallingString.DefaultSaveData = true;

            // Marked fixed only after all twenty-two children have been added.
            this.Fixed = true;
          }

          /// <summary>
          /// Relies on the base copy having placed all twenty-two children in Members under the
          /// constructor's names before SetFields runs.
          /// </summary>
          public DataT(DataT source)
            : base(source)
          {
            SetFields();
          }

          /// <summary>
          /// Forwards both flags to the base copy unchanged and then rebinds the fields by name.
          /// </summary>
          protected DataT(DataT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          /// <summary>
          /// Forwards to the base initialization without adding any steps of its own.
          /// </summary>
          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// Looks up all twenty-two names used by the name-and-factory constructor. Adding a value
          /// there without a matching line here leaves its field null in every copy, and the
          /// interface property for it would then return null.
          /// </summary>
          private void SetFields()
          {
            recordNumber = (IntVar)Members["RecordNumber"];
            recordNumberString = (StringVar)Members["RecordNumberString"];
            targetPosition = (TypePositionT)Members["TargetPosition"];
            actualPosition = (TypePositionT)Members["ActualPosition"];
            targetVelocity = (TypeVelocityT)Members["TargetVelocity"];
            actualVelocity = (TypeVelocityT)Members["ActualVelocity"];
            targetAcceleration = (TypeAccelerationT)Members["TargetAcceleration"];
            actualAcceleration = (TypeAccelerationT)Members["ActualAcceleration"];
            targetForce = (TypeForceT)Members["TargetForce"];
            actualForce = (TypeForceT)Members["ActualForce"];
            motorCurrent = (TypeCurrentT)Members["MotorCurrent"];
            contouringError = (TypePositionT)Members["ContouringError"];
            powerStageTemperature = (TypeTemperatureT)Members["PowerStageTemperature"];
            cpuTemperature = (TypeTemperatureT)Members["CpuTemperature"];
            intermediateCircuitVoltage = (TypeVoltageT)Members["IntermediateCircuitVoltage"];
            logicVoltage = (TypeVoltageT)Members["LogicVoltage"];
            i2TLevel = (TypeI2TLevelT)Members["I2TLevel"];
            sampleInputRising = (TypePositionT)Members["SampleInputRising"];
            sampleInputRisingString = (StringVar)Members["SampleInputRisingString"];
            sampleInputFalling = (TypePositionT)Members["SampleInputFalling"];
            sampleInputFallingString = (StringVar)Members["SampleInputFallingString"];
            diagnosis = (DiagnosisT)Members["Diagnosis"];
          }

          #region interface implementation ICmmoBase.IDevice.IData
          /// <summary>
          /// The typed value groups are returned as concrete types, and only Diagnosis is returned
          /// through an interface.
          /// </summary>
          IntVar IDataT.RecordNumber { get { return recordNumber; } }
          StringVar IDataT.RecordNumberString { get { return recordNumberString; } }
          TypePositionT IDataT.TargetPosition { get { return targetPosition; } }
          TypePositionT IDataT.ActualPosition { get { return actualPosition; } }
          TypeVelocityT IDataT.TargetVelocity { get { return targetVelocity; } }
          TypeVelocityT IDataT.ActualVelocity { get { return actualVelocity; } }
          TypeAccelerationT IDataT.TargetAcceleration { get { return targetAcceleration; } }
          TypeAccelerationT IDataT.ActualAcceleration { get { return actualAcceleration; } }
          TypeForceT IDataT.TargetForce { get { return targetForce; } }
          TypeForceT IDataT.ActualForce { get { return actualForce; } }
          TypeCurrentT IDataT.MotorCurrent { get { return motorCurrent; } }
          TypePositionT IDataT.ContouringError { get { return contouringError; } }
          TypeTemperatureT IDataT.PowerStageTemperature { get { return powerStageTemperature; } }
          TypeTemperatureT IDataT.CpuTemperature { get { return cpuTemperature; } }
          TypeVoltageT IDataT.IntermediateCircuitVoltage { get { return intermediateCircuitVoltage; } }
          TypeVoltageT IDataT.LogicVoltage { get { return logicVoltage; } }
          TypeI2TLevelT IDataT.I2TLevel { get { return i2TLevel; } }
          TypePositionT IDataT.SampleInputRising { get { return sampleInputRising; } }
          StringVar IDataT.SampleInputRisingString { get { return sampleInputRisingString; } }
          TypePositionT IDataT.SampleInputFalling { get { return sampleInputFalling; } }
          StringVar IDataT.SampleInputFallingString { get { return sampleInputFallingString; } }
          IDiagnosisT IDataT.Diagnosis { get { return diagnosis; } }

          /// <summary>
          /// Returns the object itself so that holders of an IDataT can reach the concrete DataT.
          /// </summary>
          DataT IDataT.GetVar()
          {
            return this;
          }
          #endregion

          // Group DiagnosisT
          public partial class DiagnosisT : GenBaseComplexVar, IDiagnosisT
          {
            #region fields
            /// <summary>
            /// DiagnosisT has exactly one child, which is registered under the name
            /// "DiagnosticMemory".
            /// </summary>
            private DiagnosticMemoryT diagnosticMemory;
            #endregion


            // constructors
            public DiagnosisT(string name, VariantFactory varFactory)
              : base(name)
            {
              // The group's own flag is set before its only child is added, and the child gets no
              // setting here.
              DefaultSaveData = true;

              // DiagnosticMemoryT diagnosticMemory
              Add(diagnosticMemory = new DiagnosticMemoryT("DiagnosticMemory", varFactory));

              // Marked fixed after its single child has been added.
              this.Fixed = true;
            }

            /// <summary>
            /// The single child comes from the base copy of source, and SetFields then binds it by
            /// name.
            /// </summary>
            public DiagnosisT(DiagnosisT source)
              : base(source)
            {
              SetFields();
            }

            /// <summary>
            /// Forwards both flags to the base copy unchanged and then rebinds the single field.
            /// </summary>
            protected DiagnosisT(DiagnosisT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            /// <summary>
            /// The key must match the name passed to DiagnosticMemoryT in the constructor, or
            /// copies lose their reference to the child.
            /// </summary>
            private void SetFields()
            {
              diagnosticMemory = (DiagnosticMemoryT)Members["DiagnosticMemory"];
            }

            #region interface implementation ICmmoBase.IDevice.IData.IDiagnosis
            /// <summary>
            /// Reachable only through an IDiagnosisT reference, because this is an explicit
            /// interface implementation.
            /// </summary>
            IDiagnosticMemoryT IDiagnosisT.DiagnosticMemory { get { return diagnosticMemory; } }

            /// <summary>
            /// Returns the object itself so that holders of an IDiagnosisT can reach the concrete
            /// DiagnosisT.
            /// </summary>
            DiagnosisT IDiagnosisT.GetVar()
            {
              return this;
            }
            #endregion

          } // end class DiagnosisT

        } // end class DataT

      } // end class DeviceT

    } // end class CmmoBaseT

  } // end class EMCAVarsT

} // end namespace
