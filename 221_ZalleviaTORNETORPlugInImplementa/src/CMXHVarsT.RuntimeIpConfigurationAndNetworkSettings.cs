/*
 * Builds the runtime variable trees for IP configuration and network settings as nested composite
 * variables, and adds two interface members to ConfigurationT. Each composite's naming constructor
 * creates its children under fixed string names and adds them, and only then sets Fixed. The copy
 * constructors hand the source to the base class and then call SetFields, which looks each child
 * up in Members by those same names and casts it back into a typed field. Read access goes through
 * explicitly implemented interfaces whose getters return those fields, and each GetVar returns the
 * concrete object behind the interface.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
  public partial class CMXHVarsT
  {
    public partial class CmmoBaseT
    {
      public partial class RuntimeT
      {
        public partial class ConfigurationT
        {
          #region getters and setters

          /// <summary>
          /// Explicitly implemented, so this getter is reachable only through an IConfigurationT
          /// reference, not on a ConfigurationT variable directly.
          /// </summary>
          BoolVar IConfigurationT.DeviceNameValid
          {
            get
            {
              return deviceNameValid;
            }
          }

          /// <summary>
          /// Lets code that holds only the interface get back the concrete ConfigurationT; it
          /// returns this rather than a new object.
          /// </summary>
          ConfigurationT IConfigurationT.GetVar()
          {
            return this;
          }

          #endregion
        }

        /// <summary>
        /// Composite of four groups, address, mode, subnet and gateway, each holding a current and
        /// a target state. Its embedded types have the same names as types inside NetworkSettingsT,
        /// which carry only a current state, so the two sets are distinct types and not
        /// interchangeable.
        /// </summary>
        public class IpConfigurationT : GenBaseComplexVar, IIpConfigurationT
        {
          /// <summary>
          /// varFactory is only passed through to the child constructors; each child's name is the
          /// key that SetFields later uses to find it in Members.
          /// </summary>
          public IpConfigurationT(string name, VariantFactory varFactory) : base(name)
          {
            DefaultSaveData = true;

            // Each string here must match the key used in SetFields, because a copy resolves its
            // fields by these names; renaming one side alone makes copying fail. Children are
            // added in the order address, mode, subnet, gateway.
            Add(ipV4Address = new IpV4AddressT("IpV4Address", varFactory));
            Add(ipMode = new IpModeT("IpMode", varFactory));
            Add(ipV4Subnet = new IpV4SubnetT("IpV4Subnet", varFactory));
            Add(ipV4Gateway = new IpV4GatewayT("IpV4Gateway", varFactory));

            // Set only after the last Add, so all four children are present when the composite is
            // marked fixed; new members belong above this line.
            Fixed = true;
          }

          /// <summary>
          /// Only the base constructor receives source. The typed fields are not copied, so they
          /// stay unset until SetFields reads them back from Members.
          /// </summary>
          public IpConfigurationT(IpConfigurationT source) : base(source)
          {
            SetFields();
          }

          /// <summary>
          /// Same re-binding as the public copy constructor; beginInit and excludeExpressions are
          /// passed unchanged to the base constructor.
          /// </summary>
          protected IpConfigurationT(IpConfigurationT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          #region getters and setters

          /// <summary>
          /// Re-binds the four typed fields after a copy. Each cast needs the member under that key
          /// to be of the expected type; a member of another type makes the cast throw
          /// InvalidCastException.
          /// </summary>
          private void SetFields()
          {
            ipV4Address = (IpV4AddressT)Members["IpV4Address"];
            ipMode = (IpModeT)Members["IpMode"];
            ipV4Subnet = (IpV4SubnetT)Members["IpV4Subnet"];
            ipV4Gateway = (IpV4GatewayT)Members["IpV4Gateway"];
          }

          /// <summary>
          /// Returns the field bound either by the naming constructor or by SetFields. The property
          /// type is the embedded interface, so callers see only CurrentState, TargetState and
          /// GetVar.
          /// </summary>
          IIpV4AddressT IIpConfigurationT.IpV4Address
          {
            get
            {
              return ipV4Address;
            }
          }

          IIpModeT IIpConfigurationT.IpMode
          {
            get
            {
              return ipMode;
            }
          }

          IIpV4SubnetT IIpConfigurationT.IpV4Subnet
          {
            get
            {
              return ipV4Subnet;
            }
          }

          IIpV4GatewayT IIpConfigurationT.IpV4Gateway
          {
            get
            {
              return ipV4Gateway;
            }
          }

          /// <summary>
          /// Returns this, letting code that holds only the interface reach the concrete class and
          /// its inherited members.
          /// </summary>
          IpConfigurationT IIpConfigurationT.GetVar()
          {
            return this;
          }

          #endregion

          #region variables

          private IpV4AddressT ipV4Address;
          private IpModeT ipMode;
          private IpV4SubnetT ipV4Subnet;
          private IpV4GatewayT ipV4Gateway;

          #endregion

          #region embedded types

          /// <summary>
          /// Pairs a CurrentState and a TargetState, both of type TypeIpAddressT. IpV4GatewayT and
          /// IpV4SubnetT have the same shape and key names; the three differ only in their own type
          /// and interface.
          /// </summary>
          public class IpV4AddressT : GenBaseComplexVar, IIpV4AddressT
          {
            public IpV4AddressT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              // CurrentState is added before TargetState, and both names must match the keys read
              // in SetFields below.
              Add(currentState = new TypeIpAddressT("CurrentState", varFactory));
              Add(targetState = new TypeIpAddressT("TargetState", varFactory));

              Fixed = true;
            }

            public IpV4AddressT(IpV4AddressT source) : base(source)
            {
              SetFields();
            }

            protected IpV4AddressT(IpV4AddressT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            /// <summary>
            /// Called only from the copy constructors; the naming constructor assigns the same
            /// fields directly inside its Add calls.
            /// </summary>
            private void SetFields()
            {
              currentState = (TypeIpAddressT)Members["CurrentState"];
              targetState = (TypeIpAddressT)Members["TargetState"];
            }

            #region getters and setters

            /// <summary>
            /// Explicit implementation, so the value is visible only through IIpV4AddressT.
            /// </summary>
            TypeIpAddressT IIpV4AddressT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            TypeIpAddressT IIpV4AddressT.TargetState
            {
              get
              {
                return targetState;
              }
            }

            /// <summary>
            /// Returns the object itself, so changes made through the returned class act on the
            /// same variable tree.
            /// </summary>
            IpV4AddressT IIpV4AddressT.GetVar()
            {
              return this;
            }

            #endregion

            #region variables

            TypeIpAddressT currentState;
            TypeIpAddressT targetState;

            #endregion
          }

          /// <summary>
          /// Same current and target layout as the address types, but its children are
          /// NetworkIpModeT instead of TypeIpAddressT.
          /// </summary>
          public class IpModeT : GenBaseComplexVar, IIpModeT
          {
            public IpModeT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              Add(currentState = new NetworkIpModeT("CurrentState", varFactory));
              Add(targetState = new NetworkIpModeT("TargetState", varFactory));

              Fixed = true;
            }

            public IpModeT(IpModeT source) : base(source)
            {
              SetFields();
            }

            protected IpModeT(IpModeT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              // A member under either key that is not a NetworkIpModeT makes the cast throw.
              currentState = (NetworkIpModeT)Members["CurrentState"];
              targetState = (NetworkIpModeT)Members["TargetState"];
            }

            #region getters and setters

            NetworkIpModeT IIpModeT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            NetworkIpModeT IIpModeT.TargetState
            {
              get
              {
                return targetState;
              }
            }

            IpModeT IIpModeT.GetVar()
            {
              return this;
            }
            #endregion

            #region variables

            NetworkIpModeT currentState;
            NetworkIpModeT targetState;

            #endregion
          }

          /// <summary>
          /// Has the same layout and key names as IpV4AddressT, but it is a separate type with its
          /// own interface, so neither can be assigned to the other.
          /// </summary>
          public class IpV4GatewayT : GenBaseComplexVar, IIpV4GatewayT
          {
            public IpV4GatewayT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              Add(currentState = new TypeIpAddressT("CurrentState", varFactory));
              Add(targetState = new TypeIpAddressT("TargetState", varFactory));

              Fixed = true;
            }

            public IpV4GatewayT(IpV4GatewayT source) : base(source)
            {
              SetFields();
            }

            protected IpV4GatewayT(IpV4GatewayT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              currentState = (TypeIpAddressT)Members["CurrentState"];
              targetState = (TypeIpAddressT)Members["TargetState"];
            }

            #region getters and setters

            TypeIpAddressT IIpV4GatewayT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            TypeIpAddressT IIpV4GatewayT.TargetState
            {
              get
              {
                return targetState;
              }
            }

            IpV4GatewayT IIpV4GatewayT.GetVar()
            {
              return this;
            }

            #endregion

            #region variables

            TypeIpAddressT currentState;
            TypeIpAddressT targetState;

            #endregion
          }

          public class IpV4SubnetT : GenBaseComplexVar, IIpV4SubnetT
          {
            public IpV4SubnetT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              // The subnet is held in the same TypeIpAddressT child type as the address and the
              // gateway.
              Add(currentState = new TypeIpAddressT("CurrentState", varFactory));
              Add(targetState = new TypeIpAddressT("TargetState", varFactory));

              Fixed = true;
            }

            public IpV4SubnetT(IpV4SubnetT source) : base(source)
            {
              SetFields();
            }

            protected IpV4SubnetT(IpV4SubnetT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              currentState = (TypeIpAddressT)Members["CurrentState"];
              targetState = (TypeIpAddressT)Members["TargetState"];
            }

            #region getters and setters

            TypeIpAddressT IIpV4SubnetT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            TypeIpAddressT IIpV4SubnetT.TargetState
            {
              get
              {
                return targetState;
              }
            }

            IpV4SubnetT IIpV4SubnetT.GetVar()
            {
              return this;
            }

            #endregion

            #region variables

            TypeIpAddressT currentState;
            TypeIpAddressT targetState;

            #endregion
          }

          /// <summary>
          /// These read-only views are what IIpConfigurationT hands out. Each one is implemented
          /// explicitly by the embedded class with the matching name, and its GetVar returns that
          /// class.
          /// </summary>
          public interface IIpModeT
          {
            NetworkIpModeT CurrentState { get; }

            NetworkIpModeT TargetState { get; }

            IpModeT GetVar();
          }

          public interface IIpV4AddressT
          {
            TypeIpAddressT CurrentState { get; }

            TypeIpAddressT TargetState { get; }

            IpV4AddressT GetVar();
          }

          public interface IIpV4GatewayT
          {
            TypeIpAddressT CurrentState { get; }

            TypeIpAddressT TargetState { get; }

            IpV4GatewayT GetVar();
          }

          public interface IIpV4SubnetT
          {
            TypeIpAddressT CurrentState { get; }

            TypeIpAddressT TargetState { get; }

            IpV4SubnetT GetVar();
          }

          #endregion
        }

        /// <summary>
        /// Smaller counterpart of IpConfigurationT, with only address and mode. Each has a
        /// CurrentState but no TargetState, and there is no subnet or gateway.
        /// </summary>
        public class NetworkSettingsT : GenBaseComplexVar, INetworkSettingsT
        {
          public NetworkSettingsT(string name, VariantFactory varFactory) : base(name)
          {
            DefaultSaveData = true;

            // Keys must match SetFields below. IpV4AddressT and IpModeT here resolve to
            // NetworkSettingsT's own embedded types, not to IpConfigurationT's.
            Add(ipV4Address = new IpV4AddressT("IpV4Address", varFactory));
            Add(ipMode = new IpModeT("IpMode", varFactory));

            Fixed = true;
          }

          public NetworkSettingsT(NetworkSettingsT source) : base(source)
          {
            SetFields();
          }

          protected NetworkSettingsT(NetworkSettingsT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          #region getters and setters

          /// <summary>
          /// Binds only the two children that the naming constructor adds; a cast throws if the
          /// member under a key has another type.
          /// </summary>
          private void SetFields()
          {
            ipV4Address = (IpV4AddressT)Members["IpV4Address"];
            ipMode = (IpModeT)Members["IpMode"];
          }

          IIpV4AddressT INetworkSettingsT.IpV4Address
          {
            get
            {
              return ipV4Address;
            }
          }

          IIpModeT INetworkSettingsT.IpMode
          {
            get
            {
              return ipMode;
            }
          }

          NetworkSettingsT INetworkSettingsT.GetVar()
          {
            return this;
          }

          #endregion

          #region variables

          private IpV4AddressT ipV4Address;
          private IpModeT ipMode;

          #endregion

          #region embedded types

          /// <summary>
          /// Holds only CurrentState, and its interface has no TargetState either, so it cannot
          /// stand in where IpConfigurationT.IIpV4AddressT is expected.
          /// </summary>
          public class IpV4AddressT : GenBaseComplexVar, IIpV4AddressT
          {
            public IpV4AddressT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              // The single child, under the key CurrentState that SetFields reads back after a
              // copy.
              Add(currentState = new TypeIpAddressT("CurrentState", varFactory));

              Fixed = true;
            }

            public IpV4AddressT(IpV4AddressT source) : base(source)
            {
              SetFields();
            }

            protected IpV4AddressT(IpV4AddressT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              currentState = (TypeIpAddressT)Members["CurrentState"];
            }

            #region getters and setters

            TypeIpAddressT IIpV4AddressT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            IpV4AddressT IIpV4AddressT.GetVar()
            {
              return this;
            }

            #endregion

            #region variables

            TypeIpAddressT currentState;

            #endregion
          }

          /// <summary>
          /// Single-member counterpart of IpConfigurationT.IpModeT, with a NetworkIpModeT
          /// CurrentState and no target state.
          /// </summary>
          public class IpModeT : GenBaseComplexVar, IIpModeT
          {
            public IpModeT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;

              Add(currentState = new NetworkIpModeT("CurrentState", varFactory));

              Fixed = true;
            }

            public IpModeT(IpModeT source) : base(source)
            {
              SetFields();
            }

            protected IpModeT(IpModeT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              // If the member under this key is not a NetworkIpModeT, the cast throws.
              currentState = (NetworkIpModeT)Members["CurrentState"];
            }

            #region getters and setters

            NetworkIpModeT IIpModeT.CurrentState
            {
              get
              {
                return currentState;
              }
            }

            IpModeT IIpModeT.GetVar()
            {
              return this;
            }

            #endregion

            #region variables

            NetworkIpModeT currentState;

            #endregion
          }

          /// <summary>
          /// Expose only CurrentState. Inside NetworkSettingsT these names refer to these
          /// interfaces, not to the same-named ones in IpConfigurationT.
          /// </summary>
          public interface IIpModeT
          {
            NetworkIpModeT CurrentState { get; }

            IpModeT GetVar();
          }

          public interface IIpV4AddressT
          {
            TypeIpAddressT CurrentState { get; }

            IpV4AddressT GetVar();
          }

          #endregion
        }

        /// <summary>
        /// The interfaces from here on follow one pattern: getters for child variables, with nested
        /// types qualified by their owning class, plus a GetVar that returns the class named in its
        /// signature.
        /// </summary>
        public interface IFirmwareDownloadT
        {
          FirmwareDownloadT.IFirmwareFileT FirmwareFile { get; }

          FirmwareDownloadT GetVar();
        }

        public interface IRecordTableT
        {
          RecordTableT.IScrollPositionT ScrollPosition { get; }

          BoolVar Selected { get; }

          RecordTableT.ISelectionT Selection { get; }

          RecordTableT GetVar();
        }

        /// <summary>
        /// ConfigurationT implements DeviceNameValid and GetVar explicitly at the top of this file.
        /// </summary>
        public interface IConfigurationT
        {
          BoolVar Present { get; }

          StringVar ControllerDescription { get; }

          StringVar MotorDescription { get; }

          StringVar ExcmTypeCode { get; }

          StringVar ControllerTypeCode { get; }

          BoolVar DeviceNameValid { get; }

          ConfigurationT GetVar();
        }

        public interface IFieldbusStatusT
        {
          FhppProfilesT Profile { get; }

          FieldbusStatusT.ICanOpenT CanOpen { get; }

          FieldbusStatusT GetVar();
        }

        public interface IFHPPPlusTelegramT
        {
          /// <summary>
          /// Request and Response share one message interface type, fully qualified from the
          /// PlugInBase.Drives namespace.
          /// </summary>
          Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.IFHPPPlusMessageT Request { get; }

          Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.IFHPPPlusMessageT Response { get; }

          FHPPPlusTelegramT GetVar();
        }

        public interface IMeasurementsT
        {
          DoubleVar UsableStrokeX { get; }
          DoubleVar UsableStrokeY { get; }

          MeasurementsT GetVar();
        }

        public interface IPermanentTraceT
        {
          DoubleVar I2TLevelMotor1 { get; }

          DoubleVar I2TLevelMotor2 { get; }

          PermanentTraceT GetVar();
        }

        public interface IBrakeT
        {
          BoolVar BrakeActivated { get; }

          BoolVar BrakeControlEnabled { get; }

          BrakeT GetVar();
        }

        public interface IPrintT
        {
          StringVar InternalGear { get; }
          StringVar ExternalGear { get; }

          PrintT GetVar();
        }

        /// <summary>
        /// Unlike IIpConfigurationT, it exposes no subnet or gateway, and its child interfaces
        /// carry only CurrentState.
        /// </summary>
        public interface INetworkSettingsT
        {
          NetworkSettingsT.IIpV4AddressT IpV4Address { get; }

          NetworkSettingsT.IIpModeT IpMode { get; }

          NetworkSettingsT GetVar();
        }

        /// <summary>
        /// Implemented explicitly by IpConfigurationT. Each getter returns a child bound either in
        /// the naming constructor or by SetFields, and is typed by an interface embedded in
        /// IpConfigurationT.
        /// </summary>
        public interface IIpConfigurationT
        {
          IpConfigurationT.IIpV4AddressT IpV4Address { get; }

          IpConfigurationT.IIpModeT IpMode { get; }

          IpConfigurationT.IIpV4SubnetT IpV4Subnet { get; }

          IpConfigurationT.IIpV4GatewayT IpV4Gateway { get; }

          IpConfigurationT GetVar();
        }

        /// <summary>
        /// Holds its IP address, subnet mask and default gateway as LongVar values, not as the
        /// TypeIpAddressT children that IpConfigurationT uses.
        /// </summary>
        public interface IProfiNetSettingsT
        {
          StringVar DeviceName { get; }

          StringVar MacAddressBusNode { get; }

          StringVar MacAddressPort1 { get; }

          StringVar MacAddressPort2 { get; }

          LongVar IpAddress { get; }

          LongVar SubnetMask { get; }

          LongVar DefaultGateway { get; }

          ProfiNetSettingsT GetVar();
        }

        /// <summary>
        /// Each getter is typed by an interface nested in LimitsT, and GetVar returns LimitsT
        /// itself, as in the other interfaces.
        /// </summary>
        public interface ILimitsT
        {
          LimitsT.IPositionT Position { get; }

          LimitsT.IVelocityT Velocity { get; }

          LimitsT.IAccelerationT Acceleration { get; }

          LimitsT.IForceT Force { get; }

          LimitsT.ICurrentT Current { get; }

          LimitsT.ITorqueT Torque { get; }

          LimitsT.IVoltageT Voltage { get; }

          LimitsT.ITemperatureT Temperature { get; }

          LimitsT.IMassT Mass { get; }

          LimitsT.ITimeT Time { get; }

          LimitsT.IJerkT Jerk { get; }

          LimitsT.IGainT Gain { get; }

          LimitsT.IVelocityControlGainT VelocityControlGain { get; }

          LimitsT.ICanOpenNodeIdT CanOpenNodeId { get; }

          LimitsT.INetworkPortT NetworkPort { get; }

          LimitsT.IConnectionTimeoutT ConnectionTimeout { get; }

          LimitsT.IFollowingSetT FollowingSet { get; }

          LimitsT.IRecordNumberT RecordNumber { get; }

          LimitsT.IWarningErrorT WarningError { get; }

          LimitsT.II2TLevelT I2TLevel { get; }

          LimitsT.IOperationModeT OperationMode { get; }

          LimitsT.ITorqueFeedForwardT TorqueFeedForward { get; }

          LimitsT.IFeedConstantT FeedConstant { get; }

          LimitsT GetVar();
        }
      }
    }
  }
}
