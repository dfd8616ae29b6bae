/*
 * Builds part of a tree of named, typed parameter variables for a drive device: a controller
 * configuration group, a device identification group, and a status group that holds an I/O bus
 * sub-group. Each composite class builds its children in its name-and-factory constructor by
 * calling Add, marks them with DefaultSaveData and then sets Fixed. The copy constructors never
 * call Add; they rely on SetFields, which looks the children up again in Members by name. Callers
 * reach the children only through the matching interfaces, which the classes implement explicitly,
 * and each interface's GetVar hands back the concrete class.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
  using System.Windows.Forms;
  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK.Data;
  using PlugInBase;
  using PlugInBase.Drives;
  using PlugInBase.Drives.UI.Dialogs;
  using PlugInImplementation.Cmmo;

  #region "CmmoBaseT.cs"

  public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars
  {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      public partial class DeviceT : GenBaseComplexVar, CmmoBaseT.IDeviceT
      {
        public partial class ConfigurationT : GenBaseComplexVar, CmmoBaseT.DeviceT.IConfigurationT
        {
          public partial class MotorT : GenBaseComplexVar, CmmoBaseT.DeviceT.ConfigurationT.IMotorT
          {

            #region "MotorFoldGen.cst"

            /// <summary>
            /// Read-only view of the commutation settings of a motor; IMotorT exposes it through
            /// its Commutation property instead of the concrete class.
            /// </summary>
            public interface ICommutationT
            {
              IntVar Angle {get;}
              IntVar StartVelocity {get;}
              IntVar MaxVelocity {get;}
              /// <summary>
              /// Declared with new, so that through this interface GetVar returns the concrete
              /// CommutationT rather than a looser type.
              /// </summary>
              new CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT GetVar(
              );
            }
            #endregion

          }
          /// <summary>
          /// Controller configuration group with three children: encoder resolution, load voltage
          /// and control interface. Its fields are private, so callers read them through
          /// IControllerT.
          /// </summary>
          public class ControllerT : GenBaseComplexVar, CmmoBaseT.DeviceT.ConfigurationT.IControllerT
          {
            #region "ControllerFoldGen.cst"

            /// <summary>
            /// Constructor
            /// </summary>
            public ControllerT(string name
            , VariantFactory varFactory): base(name)
            {
              // The group is flagged for default saving first; the encoder resolution below gets
              // the same flag, but loadVoltage and controlInterface do not get it in this
              // constructor.
              DefaultSaveData = true;
              // Each child is stored in its field and added to the composite in one expression, so
              // the field and the entry in Members refer to the same instance right after
              // construction.
              Add(encoderResolution = new UIntVar("EncoderResolution"));
              Add(loadVoltage = new ControllerLoadVoltagesT("LoadVoltage", varFactory));
              Add(controlInterface = new ControlInterfacesT("ControlInterface", varFactory));
              encoderResolution.DefaultSaveData = true;
              // The default is passed as a string, so the encoder resolution starts at 2000 when
              // the group is first created.
              encoderResolution.SetValue("2000");
              // The load voltage child gets its starting value from a small data object,
              // LoadVoltageTMemberInitData, whose Value is "1".
              loadVoltage.LoadData(new LoadVoltageTMemberInitData());
              // Fixed is set as the last step, after every Add call and default value. New members
              // belong above this line so that they are in place before the composite is marked
              // fixed.
              Fixed = true;
            }

            /// <summary>
            /// Data object used only to seed loadVoltage in the constructor above. It carries a
            /// single Value and nothing else.
            /// </summary>
            public class LoadVoltageTMemberInitData : ctSimpleData
            {
              public LoadVoltageTMemberInitData()
              {
                // This string is what loadVoltage.LoadData receives as its initial value.
                Value = "1";
              }
            }

            /// <summary>
            /// Copy-Constructor
            /// </summary>
            /// <param name="source">Source variable.</param>
            public ControllerT(ControllerT source): base(source)
            {
              // This constructor does not call Add. The private fields start out null, and
              // SetFields points them at the entries in Members by name.
              SetFields();
            }

            /// <summary>
            /// Copy-Constructor
            /// </summary>
            /// <param name="source">Source variable.</param>
            protected ControllerT(ControllerT source
            , bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
            {
              // Same field rebinding as the public copy constructor. The beginInit and
              // excludeExpressions flags are handed to the base class unchanged.
              SetFields();
            }

            /// <summary>
            /// Performs standard initialization for all members of the compound item
            /// </summary>
            /// <param name="calcFactory">Factory for calculators.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              // Adds nothing to the base initialization. Override this only to initialize
              // controller-specific members with calculators from calcFactory.
              base.DoInit(calcFactory);
            }

            /// <summary>
            /// Reassigns each private field from Members with a cast to its declared type. The key
            /// strings must match the names passed to the variable constructors in the main
            /// constructor; after a rename in one place, the copy constructors would no longer find
            /// the entry.
            /// </summary>
            private void SetFields()
            {
              encoderResolution = (UIntVar)Members["EncoderResolution"];
              loadVoltage = (ControllerLoadVoltagesT)Members["LoadVoltage"];
              controlInterface = (ControlInterfacesT)Members["ControlInterface"];
            }

            /// <summary>
            /// Backing field for the encoder resolution. It is assigned either by the constructor's
            /// Add call or by SetFields.
            /// </summary>
            private UIntVar encoderResolution;
            /// <summary>
            /// This is an explicit interface implementation, so the property is visible only
            /// through an IControllerT reference and not on ControllerT itself.
            /// </summary>
            UIntVar CmmoBaseT.DeviceT.ConfigurationT.IControllerT.EncoderResolution
            {
              get
              {
                return encoderResolution;
              }
            }
            private ControllerLoadVoltagesT loadVoltage;
            ControllerLoadVoltagesT CmmoBaseT.DeviceT.ConfigurationT.IControllerT.LoadVoltage
            {
              get
              {
                return loadVoltage;
              }
            }
            private ControlInterfacesT controlInterface;
            ControlInterfacesT CmmoBaseT.DeviceT.ConfigurationT.IControllerT.ControlInterface
            {
              get
              {
                return controlInterface;
              }
            }
            /// <summary>
            /// Returns the instance itself, so code holding only IControllerT can get at the full
            /// ControllerT.
            /// </summary>
            CmmoBaseT.DeviceT.ConfigurationT.ControllerT CmmoBaseT.DeviceT.ConfigurationT.IControllerT.GetVar(
            )
            {
              return this;
            }
            #endregion

          }
          /// <summary>
          /// Read-only view of an axis configuration: its type, whether it is unlimited, two feed
          /// constants, and an external gear and a parallel mount, each paired with a gear ratio.
          /// </summary>
          public interface IAxisT
          {
            IntVar TypeID {get;}
            BoolVar Unlimited {get;}
            TypeFeedConstantT FeedM1 {get;}
            TypeFeedConstantT FeedM2 {get;}
            BoolVar ExternalGear {get;}
            /// <summary>
            /// A gear ratio is exposed only as the IGearRatioT interface, while the neighbouring
            /// flag is a plain BoolVar.
            /// </summary>
            IGearRatioT ExternalGearRatio {get;}
            BoolVar ParallelMount {get;}
            IGearRatioT ParallelMountRatio {get;}
            /// <summary>
            /// Hides any inherited GetVar so that through IAxisT the call returns the concrete
            /// AxisT.
            /// </summary>
            new CmmoBaseT.DeviceT.ConfigurationT.AxisT GetVar(
            );
          }
          /// <summary>
          /// Contract that ControllerT above implements explicitly. Changing a property type here
          /// also requires changing the matching field and property in ControllerT.
          /// </summary>
          public interface IControllerT
          {
            UIntVar EncoderResolution {get;}
            ControllerLoadVoltagesT LoadVoltage {get;}
            ControlInterfacesT ControlInterface {get;}
            new CmmoBaseT.DeviceT.ConfigurationT.ControllerT GetVar(
            );
          }
          /// <summary>
          /// Read-only view of an Excm configuration: its size, X and Y workspace limits, brake
          /// availability, motor position, polarity inversion and a bitfield.
          /// </summary>
          public interface IExcmT
          {
            ExcmSizesT Size {get;}
            TypeWorkspaceXLimitedT WorkspaceX {get;}
            TypeWorkspaceYLimitedT WorkspaceY {get;}
            VariantBrakeAvailableT BrakeAvailable {get;}
            MotorPositionsT MotorPosition {get;}
            BoolVar PolarityInverse {get;}
            /// <summary>
            /// Exposed as an unsigned integer variable. The interface gives no meaning to the bits.
            /// </summary>
            UIntVar TornetorDefinedBitfield {get;}
            new CmmoBaseT.DeviceT.ConfigurationT.ExcmT GetVar(
            );
          }
          /// <summary>
          /// Read-only view of a motor configuration: pole pairs, I2T up and down times, rated
          /// current, inductance, resistance, commutation, gear and nominal torque.
          /// </summary>
          public interface IMotorT
          {
            IntVar TypeID {get;}
            UIntVar PolePairs {get;}
            TypeTimeT I2TUp {get;}
            TypeTimeT I2TDown {get;}
            TypeCurrentT RatedCurrent {get;}
            TypeInductanceT Inductance {get;}
            TypeResistanceT Resistance {get;}
            /// <summary>
            /// Commutation is returned as the nested ICommutationT interface declared in MotorT,
            /// not as a concrete class.
            /// </summary>
            CmmoBaseT.DeviceT.ConfigurationT.MotorT.ICommutationT Commutation {get;}
            IntVar GearID {get;}
            IGearRatioT GearRatio {get;}
            TypeTorqueT NominalTorque {get;}
            new CmmoBaseT.DeviceT.ConfigurationT.MotorT GetVar(
            );
          }
        }
        /// <summary>
        /// Identification group of 15 children: one string part number and unsigned values for
        /// product type, motor technology, current, voltage, phases, sizes, connection and brake,
        /// plus a bus protocol variable.
        /// </summary>
        public class IdentificationT : GenBaseComplexVar, CmmoBaseT.DeviceT.IIdentificationT
        {
          #region "IdentificationFoldGen.cst"

          /// <summary>
          /// Constructor
          /// </summary>
          public IdentificationT(string name
          , VariantFactory varFactory): base(name)
          {
            // The group is flagged for default saving. The loop of DefaultSaveData assignments
            // below then repeats the flag for 14 of the 15 children.
            DefaultSaveData = true;
            Add(zalleviaPartNumber = new StringVar("ZalleviaPartNumber"));
            Add(productType = new UIntVar("ProductType"));
            Add(motorTechnology = new UIntVar("MotorTechnology"));
            Add(nominalCurrent = new UIntVar("NominalCurrent"));
            Add(inputVoltage = new UIntVar("InputVoltage"));
            Add(busProtocol = new BusProtocolsT("BusProtocol", varFactory));
            Add(switchInputOutput = new UIntVar("SwitchInputOutput"));
            Add(countPhases = new UIntVar("CountPhases"));
            Add(panel = new UIntVar("Panel"));
            Add(measuringUnit = new UIntVar("MeasuringUnit"));
            Add(design = new UIntVar("Design"));
            Add(flangeSize = new UIntVar("FlangeSize"));
            Add(constructionSize = new UIntVar("ConstructionSize"));
            Add(electricConnection = new UIntVar("ElectricConnection"));
            Add(brake = new UIntVar("Brake"));
            // The DefaultSaveData assignments cover every child except busProtocol. They run in a
            // different order from the Add calls, which does not change the result.
            electricConnection.DefaultSaveData = true;
            brake.DefaultSaveData = true;
            nominalCurrent.DefaultSaveData = true;
            constructionSize.DefaultSaveData = true;
            zalleviaPartNumber.DefaultSaveData = true;
            panel.DefaultSaveData = true;
            switchInputOutput.DefaultSaveData = true;
            countPhases.DefaultSaveData = true;
            flangeSize.DefaultSaveData = true;
            productType.DefaultSaveData = true;
            measuringUnit.DefaultSaveData = true;
            design.DefaultSaveData = true;
            motorTechnology.DefaultSaveData = true;
            inputVoltage.DefaultSaveData = true;
            // Marks the identification group fixed only after all children are added and flagged.
            Fixed = true;
          }

          /// <summary>
          /// Copy-Constructor
          /// </summary>
          /// <param name="source">Source variable.</param>
          public IdentificationT(IdentificationT source): base(source)
          {
            // Rebinds the 15 private fields from Members. Without this call each explicit property
            // would return null on a copy.
            SetFields();
          }

          /// <summary>
          /// Copy-Constructor
          /// </summary>
          /// <param name="source">Source variable.</param>
          protected IdentificationT(IdentificationT source
          , bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          /// <summary>
          /// Performs standard initialization for all members of the compound item
          /// </summary>
          /// <param name="calcFactory">Factory for calculators.</param>
          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// Looks up one entry in Members per field, using the same key strings as the
          /// constructor. The casts must match the types created there, for example StringVar for
          /// the part number and BusProtocolsT for the bus protocol.
          /// </summary>
          private void SetFields()
          {
            // The part number is the only StringVar in this group. Every other child except
            // busProtocol is a UIntVar.
            zalleviaPartNumber = (StringVar)Members["ZalleviaPartNumber"];
            productType = (UIntVar)Members["ProductType"];
            motorTechnology = (UIntVar)Members["MotorTechnology"];
            nominalCurrent = (UIntVar)Members["NominalCurrent"];
            inputVoltage = (UIntVar)Members["InputVoltage"];
            busProtocol = (BusProtocolsT)Members["BusProtocol"];
            switchInputOutput = (UIntVar)Members["SwitchInputOutput"];
            countPhases = (UIntVar)Members["CountPhases"];
            panel = (UIntVar)Members["Panel"];
            measuringUnit = (UIntVar)Members["MeasuringUnit"];
            design = (UIntVar)Members["Design"];
            flangeSize = (UIntVar)Members["FlangeSize"];
            constructionSize = (UIntVar)Members["ConstructionSize"];
            electricConnection = (UIntVar)Members["ElectricConnection"];
            brake = (UIntVar)Members["Brake"];
          }

          /// <summary>
          /// Backing field set either by the Add call in the constructor or by SetFields after a
          /// copy.
          /// </summary>
          private StringVar zalleviaPartNumber;
          /// <summary>
          /// Explicit implementation, so the part number can be read only through IIdentificationT.
          /// </summary>
          StringVar CmmoBaseT.DeviceT.IIdentificationT.ZalleviaPartNumber
          {
            get
            {
              return zalleviaPartNumber;
            }
          }
          private UIntVar productType;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.ProductType
          {
            get
            {
              return productType;
            }
          }
          private UIntVar motorTechnology;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.MotorTechnology
          {
            get
            {
              return motorTechnology;
            }
          }
          private UIntVar nominalCurrent;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.NominalCurrent
          {
            get
            {
              return nominalCurrent;
            }
          }
          private UIntVar inputVoltage;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.InputVoltage
          {
            get
            {
              return inputVoltage;
            }
          }
          /// <summary>
          /// Unlike its siblings, the bus protocol child is built with varFactory and does not get
          /// its own DefaultSaveData assignment.
          /// </summary>
          private BusProtocolsT busProtocol;
          BusProtocolsT CmmoBaseT.DeviceT.IIdentificationT.BusProtocol
          {
            get
            {
              return busProtocol;
            }
          }
          private UIntVar switchInputOutput;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.SwitchInputOutput
          {
            get
            {
              return switchInputOutput;
            }
          }
          private UIntVar countPhases;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.CountPhases
          {
            get
            {
              return countPhases;
            }
          }
          private UIntVar panel;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.Panel
          {
            get
            {
              return panel;
            }
          }
          private UIntVar measuringUnit;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.MeasuringUnit
          {
            get
            {
              return measuringUnit;
            }
          }
          private UIntVar design;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.Design
          {
            get
            {
              return design;
            }
          }
          private UIntVar flangeSize;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.FlangeSize
          {
            get
            {
              return flangeSize;
            }
          }
          private UIntVar constructionSize;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.ConstructionSize
          {
            get
            {
              return constructionSize;
            }
          }
          private UIntVar electricConnection;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.ElectricConnection
          {
            get
            {
              return electricConnection;
            }
          }
          private UIntVar brake;
          UIntVar CmmoBaseT.DeviceT.IIdentificationT.Brake
          {
            get
            {
              return brake;
            }
          }
          /// <summary>
          /// Returns the instance itself, giving interface holders access to the concrete
          /// IdentificationT.
          /// </summary>
          CmmoBaseT.DeviceT.IdentificationT CmmoBaseT.DeviceT.IIdentificationT.GetVar(
          )
          {
            return this;
          }
          #endregion

        }
        public partial class StatusT : GenBaseComplexVar, CmmoBaseT.DeviceT.IStatusT
        {
          #region "StatusFoldGen.cst"

          /// <summary>
          /// Constructor
          /// </summary>
          public StatusT(string name
          , VariantFactory varFactory): base(name)
          {
            // The status group is flagged for default saving like the other groups.
            DefaultSaveData = true;
            // StatusT is the only composite here that also sets SaveMode, and it sets it to
            // SaveModes.Always.
            SaveMode = SaveModes.Always;
            Add(enable = new BoolVar("Enable"));
            Add(stop = new BoolVar("Stop"));
            Add(ready = new BoolVar("Ready"));
            Add(mC = new BoolVar("MC"));
            Add(error = new BoolVar("Error"));
            Add(warning = new BoolVar("Warning"));
            Add(homingValid = new BoolVar("HomingValid"));
            Add(recordSequenceActive = new BoolVar("RecordSequenceActive"));
            Add(brakeActivated = new BoolVar("BrakeActivated"));
            Add(limitSwitchNegative = new BoolVar("LimitSwitchNegative"));
            Add(limitSwitchPositive = new BoolVar("LimitSwitchPositive"));
            Add(homingSwitch = new BoolVar("HomingSwitch"));
            Add(passwordProtected = new BoolVar("PasswordProtected"));
            Add(errorManagementChanged = new BoolVar("ErrorManagementChanged"));
            // The two composite children, the I/O bus and the fault location, receive varFactory
            // so that they can build their own members.
            Add(iOBus = new IOBusT("IOBus", varFactory));
            Add(faultLocation = new FaultLocationT("FaultLocation", varFactory));
            // DefaultSaveData is set on all 14 BoolVar children. It is not set here on the iOBus
            // or faultLocation composites.
            warning.DefaultSaveData = true;
            mC.DefaultSaveData = true;
            stop.DefaultSaveData = true;
            limitSwitchNegative.DefaultSaveData = true;
            passwordProtected.DefaultSaveData = true;
            brakeActivated.DefaultSaveData = true;
            homingSwitch.DefaultSaveData = true;
            limitSwitchPositive.DefaultSaveData = true;
            errorManagementChanged.DefaultSaveData = true;
            enable.DefaultSaveData = true;
            ready.DefaultSaveData = true;
            homingValid.DefaultSaveData = true;
            recordSequenceActive.DefaultSaveData = true;
            error.DefaultSaveData = true;
            // Fixed comes last, after all 16 children are added and the boolean flags are marked.
            Fixed = true;
          }

          /// <summary>
          /// Copy-Constructor
          /// </summary>
          /// <param name="source">Source variable.</param>
          public StatusT(StatusT source): base(source)
          {
            // A copied status group gets its field references only through SetFields, which looks
            // them up by name in Members.
            SetFields();
          }

          /// <summary>
          /// Copy-Constructor
          /// </summary>
          /// <param name="source">Source variable.</param>
          protected StatusT(StatusT source
          , bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          /// <summary>
          /// Performs standard initialization for all members of the compound item
          /// </summary>
          /// <param name="calcFactory">Factory for calculators.</param>
          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// Looks up 14 BoolVar entries and the two composite entries by the names used in the
          /// constructor; each cast must agree with the type created there.
          /// </summary>
          private void SetFields()
          {
            enable = (BoolVar)Members["Enable"];
            stop = (BoolVar)Members["Stop"];
            ready = (BoolVar)Members["Ready"];
            mC = (BoolVar)Members["MC"];
            error = (BoolVar)Members["Error"];
            warning = (BoolVar)Members["Warning"];
            homingValid = (BoolVar)Members["HomingValid"];
            recordSequenceActive = (BoolVar)Members["RecordSequenceActive"];
            brakeActivated = (BoolVar)Members["BrakeActivated"];
            limitSwitchNegative = (BoolVar)Members["LimitSwitchNegative"];
            limitSwitchPositive = (BoolVar)Members["LimitSwitchPositive"];
            homingSwitch = (BoolVar)Members["HomingSwitch"];
            passwordProtected = (BoolVar)Members["PasswordProtected"];
            errorManagementChanged = (BoolVar)Members["ErrorManagementChanged"];
            // IOBus is cast to the concrete IOBusT, even though the IStatusT property below
            // exposes it only as IIOBusT.
            iOBus = (IOBusT)Members["IOBus"];
            faultLocation = (FaultLocationT)Members["FaultLocation"];
          }

          private BoolVar enable;
          BoolVar CmmoBaseT.DeviceT.IStatusT.Enable
          {
            get
            {
              return enable;
            }
          }
          private BoolVar stop;
          BoolVar CmmoBaseT.DeviceT.IStatusT.Stop
          {
            get
            {
              return stop;
            }
          }
          private BoolVar ready;
          BoolVar CmmoBaseT.DeviceT.IStatusT.Ready
          {
            get
            {
              return ready;
            }
          }
          private BoolVar mC;
          BoolVar CmmoBaseT.DeviceT.IStatusT.MC
          {
            get
            {
              return mC;
            }
          }
          private BoolVar error;
          BoolVar CmmoBaseT.DeviceT.IStatusT.Error
          {
            get
            {
              return error;
            }
          }
          private BoolVar warning;
          BoolVar CmmoBaseT.DeviceT.IStatusT.Warning
          {
            get
            {
              return warning;
            }
          }
          private BoolVar homingValid;
          BoolVar CmmoBaseT.DeviceT.IStatusT.HomingValid
          {
            get
            {
              return homingValid;
            }
          }
          private BoolVar recordSequenceActive;
          BoolVar CmmoBaseT.DeviceT.IStatusT.RecordSequenceActive
          {
            get
            {
              return recordSequenceActive;
            }
          }
          private BoolVar brakeActivated;
          BoolVar CmmoBaseT.DeviceT.IStatusT.BrakeActivated
          {
            get
            {
              return brakeActivated;
            }
          }
          private BoolVar limitSwitchNegative;
          BoolVar CmmoBaseT.DeviceT.IStatusT.LimitSwitchNegative
          {
            get
            {
              return limitSwitchNegative;
            }
          }
          private BoolVar limitSwitchPositive;
          BoolVar CmmoBaseT.DeviceT.IStatusT.LimitSwitchPositive
          {
            get
            {
              return limitSwitchPositive;
            }
          }
          private BoolVar homingSwitch;
          BoolVar CmmoBaseT.DeviceT.IStatusT.HomingSwitch
          {
            get
            {
              return homingSwitch;
            }
          }
          private BoolVar passwordProtected;
          BoolVar CmmoBaseT.DeviceT.IStatusT.PasswordProtected
          {
            get
            {
              return passwordProtected;
            }
          }
          private BoolVar errorManagementChanged;
          BoolVar CmmoBaseT.DeviceT.IStatusT.ErrorManagementChanged
          {
            get
            {
              return errorManagementChanged;
            }
          }
          /// <summary>
          /// Stored as the concrete IOBusT; it is widened to its interface only when read through
          /// IStatusT.
          /// </summary>
          private IOBusT iOBus;
          /// <summary>
          /// The returned interface type differs from the field type, which works because IOBusT
          /// implements IIOBusT.
          /// </summary>
          CmmoBaseT.DeviceT.StatusT.IIOBusT CmmoBaseT.DeviceT.IStatusT.IOBus
          {
            get
            {
              return iOBus;
            }
          }
          private FaultLocationT faultLocation;
          FaultLocationT CmmoBaseT.DeviceT.IStatusT.FaultLocation
          {
            get
            {
              return faultLocation;
            }
          }
          /// <summary>
          /// Returns the instance itself as the concrete StatusT for callers holding IStatusT.
          /// </summary>
          CmmoBaseT.DeviceT.StatusT CmmoBaseT.DeviceT.IStatusT.GetVar(
          )
          {
            return this;
          }
          #endregion

          public partial class IOBusT : GenBaseComplexVar, CmmoBaseT.DeviceT.StatusT.IIOBusT
          {
            #region "IOBusFoldGen.cst"

            /// <summary>
            /// Constructor
            /// </summary>
            public IOBusT(string name
            , VariantFactory varFactory): base(name)
            {
              // The I/O bus is a sub-composite with just two children, Inputs and Outputs, each
              // built with the shared varFactory.
              DefaultSaveData = true;
              // The fully qualified nested type names make these the InputsT and OutputsT declared
              // inside IOBusT.
              Add(inputs = new CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT("Inputs", varFactory));
              Add(outputs = new CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT("Outputs", varFactory));
              // Marks the I/O bus fixed once both children are added.
              Fixed = true;
            }

            /// <summary>
            /// Copy-Constructor
            /// </summary>
            /// <param name="source">Source variable.</param>
            public IOBusT(IOBusT source): base(source)
            {
              // As in the other groups, this copy constructor does not call Add, so the child
              // fields are set only by SetFields.
              SetFields();
            }

            /// <summary>
            /// Copy-Constructor
            /// </summary>
            /// <param name="source">Source variable.</param>
            protected IOBusT(IOBusT source
            , bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            /// <summary>
            /// Private references to the two children. They are assigned in the main constructor
            /// through the Add expressions.
            /// </summary>
            private CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT inputs;
            private CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT outputs;
            #endregion

          }
        }
      }
    }
  }
  #endregion

}
