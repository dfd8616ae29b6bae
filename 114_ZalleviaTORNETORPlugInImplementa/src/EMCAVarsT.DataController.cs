/*
 * Builds the configuration variable tree for a drive controller. It covers fieldbus settings
 * (FHPP, Profibus, EtherCAT, CANopen), direct mode, jog mode, network settings and error
 * management. Each node is a GenBaseComplexVar whose (name, VariantFactory) constructor adds named
 * child variables, sets defaults and then sets Fixed. The copy constructors hand the source to the
 * base constructor and then rebind their private fields by looking the children up in Members
 * under the same names. Interfaces give read-only access to the children through explicit
 * implementations, and each GetVar hands the concrete node back.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
  public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
  {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      public partial class DataT : GenBaseComplexVar, IDataT
      {
        public partial class ControllerT : GenBaseComplexVar, IControllerT
        {
          public partial class FieldbusT : GenBaseComplexVar, IFieldbusT
          {
            #region Interfaces

            /// <summary>
            /// Read-only view of the FHPP settings node: each property returns the child variable
            /// itself, so callers read or change values through that object. GetVar returns the
            /// concrete FhppSettingsT so callers can reach members that are not on the interface.
            /// </summary>
            public interface IFhppSettingsT
            {
              FhppProfilesT DeviceProfile
              {
                get;
              }

              TypeNetworkPortLimitedT Port
              {
                get;
              }

              TypeTimeLimitedT Timeout
              {
                get;
              }

              BoolVar TimeoutActive
              {
                get;
              }

              FhppSettingsT GetVar();
            }

            /// <summary>
            /// Profibus view: baud rate and address are exposed as plain IntVar children rather
            /// than as limited or enumerated types.
            /// </summary>
            public interface IProfibusT
            {
              IntVar Baudrate
              {
                get;
              }

              IntVar Address
              {
                get;
              }

              ProfibusT GetVar();
            }

            /// <summary>
            /// ProfiNET view: the device name is a string, while IP address, subnet mask and
            /// default gateway are each held as a LongVar.
            /// </summary>
            public interface IProfiNetT
            {
              StringVar DeviceName
              {
                get;
              }

              TypeParameterisationInterfaceT ParameterisationInterface
              {
                get;
              }

              LongVar IpAddress
              {
                get;
              }

              LongVar SubnetMask
              {
                get;
              }

              LongVar DefaultGateway
              {
                get;
              }

              ProfiNetT GetVar();
            }

            /// <summary>
            /// EtherCAT view: it exposes only a profile, using the same CanOpenProfilesT type as
            /// the CANopen view.
            /// </summary>
            public interface IEtherCATT
            {
              CanOpenProfilesT Profile
              {
                get;
              }

              EtherCATT GetVar();
            }

            /// <summary>
            /// CANopen view: baud rate, node ID and profile, each as its own typed child variable.
            /// </summary>
            public interface ICanOpenT
            {
              CanOpenBaudratesT Baudrate
              {
                get;
              }

              TypeCanOpenNodeIdLimitedT CanID
              {
                get;
              }

              CanOpenProfilesT Profile
              {
                get;
              }

              CanOpenT GetVar();
            }

            /// <summary>
            /// Factors view, split into the nested Normed and Project views declared on FactorsT.
            /// </summary>
            public interface IFactorsT
            {
              FactorsT.INormedT Normed
              {
                get;
              }

              FactorsT.IProjectT Project
              {
                get;
              }

              FactorsT GetVar();
            }

            /// <summary>
            /// Ethernet/IP view: an address mode plus the IP address, mask and gateway trio, then
            /// configuration mode, speed and duplex mode for each of two ports. Port1 and Port2 are
            /// separate members, so a change to one port's setting does not touch the other.
            /// </summary>
            public interface IEthernetIpT
            {
              TypeEthernetIpAddressModeT AddressMode
              {
                get;
              }
              LongVar IpAddress
              {
                get;
              }
              LongVar SubnetMask
              {
                get;
              }
              LongVar DefaultGateway
              {
                get;
              }

              TypeEthernetIpPortConfigurationModeT Port1ConfigMode
              {
                get;
              }
              TypeEthernetIpPortConfigurationModeT Port2ConfigMode
              {
                get;
              }

              TypeEthernetIpPortSpeedT Port1Speed
              {
                get;
              }
              TypeEthernetIpPortSpeedT Port2Speed
              {
                get;
              }

              TypeEthernetIpPortDuplexModeT Port1DuplexMode
              {
                get;
              }
              TypeEthernetIpPortDuplexModeT Port2DuplexMode
              {
                get;
              }

              EthernetIpT GetVar();
            }
            #endregion

            #region Classes

            public partial class FhppSettingsT : GenBaseComplexVar, IFhppSettingsT
            {
              /// <summary>
              /// These explicit implementations are reachable only through an IFhppSettingsT
              /// reference, so code holding the concrete FhppSettingsT must cast to the interface
              /// to use them.
              /// </summary>
              TypeNetworkPortLimitedT IFhppSettingsT.Port
              {
                get
                {
                  return port;
                }
              }

              TypeTimeLimitedT IFhppSettingsT.Timeout
              {
                get
                {
                  return timeout;
                }
              }

              BoolVar IFhppSettingsT.TimeoutActive
              {
                get
                {
                  return timeoutActive;
                }
              }

              #region IFHPPSettingsT Members

              /// <summary>
              /// Returns this same instance, so any change made through the result lands on this
              /// node.
              /// </summary>
              FhppSettingsT IFhppSettingsT.GetVar()
              {
                return this;
              }

              #endregion
            }

            /// <summary>
            /// Profibus node with two IntVar children, Baudrate and Address.
            /// </summary>
            public class ProfibusT : GenBaseComplexVar, IProfibusT
            {
              /// <summary>
              /// Each field caches a reference to a child held in Members; either the name
              /// constructor or SetFields assigns it.
              /// </summary>
              private IntVar baudrate;
              private IntVar address;

              /// <summary>
              /// Marks both the node and each IntVar child with DefaultSaveData, and sets Fixed
              /// only after both Add calls.
              /// </summary>
              public ProfibusT(string name, VariantFactory varFactory)
                   : base(name)
              {
                base.DefaultSaveData = true;
                // Assigning inside the Add call makes the field and the member list refer to the
                // same IntVar object.
                this.Add(baudrate = new IntVar("Baudrate"));
                this.Add(address = new IntVar("Address"));
                address.DefaultSaveData = true;
                baudrate.DefaultSaveData = true;
                Fixed = true;
              }

              /// <summary>
              /// Only SetFields assigns the fields in this constructor; without that call they
              /// would keep their default null, and every interface getter would return null.
              /// </summary>
              public ProfibusT(ProfibusT source)
                   : base(source)
              {
                SetFields();
              }

              /// <summary>
              /// Passes beginInit and excludeExpressions to the base constructor unchanged, then
              /// rebinds the fields the same way as the public copy constructor.
              /// </summary>
              protected ProfibusT(ProfibusT source, bool beginInit, bool excludeExpressions)
                   : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }

              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }

              /// <summary>
              /// The string keys and cast types must match the Add calls in the name constructor
              /// exactly. If a child is renamed in one place but not the other, the name
              /// constructor still works but copying breaks here.
              /// </summary>
              private void SetFields()
              {
                baudrate = (IntVar)this.Members["Baudrate"];
                address = (IntVar)this.Members["Address"];
              }

              #region IProfibusT Members

              IntVar IProfibusT.Baudrate
              {
                get
                {
                  return baudrate;
                }
              }

              IntVar IProfibusT.Address
              {
                get
                {
                  return address;
                }
              }

              ProfibusT IProfibusT.GetVar()
              {
                return this;
              }

              #endregion
            }

            /// <summary>
            /// EtherCAT node holding a single Profile child.
            /// </summary>
            public class EtherCATT : GenBaseComplexVar, IEtherCATT
            {
              private CanOpenProfilesT profile;

              public EtherCATT(string name, VariantFactory varFactory)
                 : base(name)
              {
                base.DefaultSaveData = true;
                this.Add(profile = new CanOpenProfilesT("Profile", varFactory));
                // The default is passed as the string "0x1" through SetValue, after the child is
                // added to this node.
                profile.SetValue("0x1");
                Fixed = true;
              }

              public EtherCATT(EtherCATT source)
                 : base(source)
              {
                SetFields();
              }

              protected EtherCATT(EtherCATT source, bool beginInit, bool excludeExpressions)
                 : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }

              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }

              private void SetFields()
              {
                // Rebinds the single cached field by the "Profile" key used in the name
                // constructor.
                profile = (CanOpenProfilesT)this.Members["Profile"];
              }

              CanOpenProfilesT IEtherCATT.Profile
              {
                get
                {
                  return profile;
                }
              }

              EtherCATT IEtherCATT.GetVar()
              {
                return this;
              }
            }

            /// <summary>
            /// CANopen node with three typed children built through varFactory: baud rate, node ID
            /// and profile.
            /// </summary>
            public class CanOpenT : GenBaseComplexVar, ICanOpenT
            {
              private CanOpenBaudratesT baudrate;
              private TypeCanOpenNodeIdLimitedT canID;
              private CanOpenProfilesT profile;

              public CanOpenT(string name, VariantFactory varFactory)
                 : base(name)
              {
                base.DefaultSaveData = true;
                this.Add(baudrate = new CanOpenBaudratesT("Baudrate", varFactory));
                this.Add(canID = new TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                this.Add(profile = new CanOpenProfilesT("Profile", varFactory));
                // Defaults are applied after all three children are added. Profile and CanID both
                // get "0x1"; Baudrate gets no SetValue call here.
                profile.SetValue("0x1");
                canID.SetValue("0x1");

                Fixed = true;
              }

              public CanOpenT(CanOpenT source)
                 : base(source)
              {
                SetFields();
              }

              protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions)
                 : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }

              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }

              /// <summary>
              /// The three lookups mirror the three Add calls, key for key and type for type.
              /// </summary>
              private void SetFields()
              {
                baudrate = (CanOpenBaudratesT)this.Members["Baudrate"];
                canID = (TypeCanOpenNodeIdLimitedT)this.Members["CanID"];
                profile = (CanOpenProfilesT)this.Members["Profile"];
              }

              CanOpenBaudratesT ICanOpenT.Baudrate
              {
                get
                {
                  return baudrate;
                }
              }

              TypeCanOpenNodeIdLimitedT ICanOpenT.CanID
              {
                get
                {
                  return canID;
                }
              }

              CanOpenProfilesT ICanOpenT.Profile
              {
                get
                {
                  return profile;
                }
              }

              CanOpenT ICanOpenT.GetVar()
              {
                return this;
              }
            }
            #endregion
          }

          /// <summary>
          /// Direct-mode node with two record children, a plain record and a CiA402 record, both
          /// built through varFactory. Unlike its siblings it does not override DoInit.
          /// </summary>
          public class DirectModeT : GenBaseComplexVar, IDirectModeT
          {
            private DirectModeRecordT record;
            private DirectModeRecordCiA402T recordCiA402;

            public DirectModeT(string name, VariantFactory varFactory)
              : base(name)
            {
              base.DefaultSaveData = true;
              // Both records are added before Fixed is set, in the same order the fields are
              // rebound in SetFields.
              this.Add(record = new DirectModeRecordT("Record", varFactory));
              this.Add(recordCiA402 = new DirectModeRecordCiA402T("RecordCiA402", varFactory));
              Fixed = true;
            }

            public DirectModeT(DirectModeT source)
              : base(source)
            {
              SetFields();
            }

            protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              record = (DirectModeRecordT)this.Members["Record"];
              recordCiA402 = (DirectModeRecordCiA402T)this.Members["RecordCiA402"];
            }

            #region IDirectModeT Members

            /// <summary>
            /// Exposes the records under their interface types, so a caller sees IDirectModeRecordT
            /// rather than the concrete record class.
            /// </summary>
            IDirectModeRecordT IDirectModeT.Record
            {
              get
              {
                return record;
              }
            }

            IDirectModeRecordCiA402T IDirectModeT.RecordCiA402
            {
              get
              {
                return recordCiA402;
              }
            }

            #endregion

            #region IDirectModeT Members

            /// <summary>
            /// Returns this same node for callers that need the concrete DirectModeT.
            /// </summary>
            DirectModeT IDirectModeT.GetVar()
            {
              return this;
            }

            #endregion
          }

          /// <summary>
          /// Jog-mode node made of two nested groups, Crawling and Parameters. Each group has its
          /// own interface and implementing class declared inside this class.
          /// </summary>
          public class JogModeT : GenBaseComplexVar, IJogModeT
          {
            #region Interfaces

            /// <summary>
            /// Crawl phase of jogging: a limited jog velocity and a limited slow-moving time.
            /// </summary>
            public interface ICrawlingT
            {
              TypeVelocityJogModeLimitedT Velocity
              {
                get;
              }

              TypeTimeLimitedT SlowMovingTime
              {
                get;
              }

              CrawlingT GetVar();
            }

            /// <summary>
            /// Jog motion limits: maximum velocity, acceleration, maximum following error and a
            /// message delay.
            /// </summary>
            public interface IParametersT
            {
              TypeVelocityUserLimitedT MaximumVelocity
              {
                get;
              }

              TypeAccelerationUserLimitedT Acceleration
              {
                get;
              }

              TypePositionFollowingErrorLimitedT MaxFollowingError
              {
                get;
              }

              TypeTimeLimitedT MessageDelay
              {
                get;
              }

              ParametersT GetVar();
            }
            #endregion

            /// <summary>
            /// References to the two group children, assigned in the name constructor or in
            /// SetFields.
            /// </summary>
            private CrawlingT crawling;
            private ParametersT parameters;

            public JogModeT(string name, VariantFactory varFactory)
               : base(name)
            {
              base.DefaultSaveData = true;
              // The groups are built with the same varFactory that was passed to this node.
              this.Add(crawling = new CrawlingT("Crawling", varFactory));
              this.Add(parameters = new ParametersT("Parameters", varFactory));
              Fixed = true;
            }

            public JogModeT(JogModeT source)
               : base(source)
            {
              SetFields();
            }

            protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            private void SetFields()
            {
              crawling = (CrawlingT)this.Members["Crawling"];
              parameters = (ParametersT)this.Members["Parameters"];
            }

            #region IJogModeT Members

            /// <summary>
            /// These getters return the nested group objects typed as their nested interfaces.
            /// </summary>
            ICrawlingT IJogModeT.Crawling
            {
              get { return crawling; }
            }

            IParametersT IJogModeT.Parameters
            {
              get { return parameters; }
            }

            JogModeT IJogModeT.GetVar()
            {
              return this;
            }

            #endregion

            /// <summary>
            /// Crawling group with two limited children and no default values set here.
            /// </summary>
            public class CrawlingT : GenBaseComplexVar, ICrawlingT
            {
              private TypeVelocityJogModeLimitedT velocity;
              private TypeTimeLimitedT slowMovingTime;

              public CrawlingT(string name, VariantFactory varFactory)
                 : base(name)
              {
                base.DefaultSaveData = true;
                this.Add(velocity = new TypeVelocityJogModeLimitedT("Velocity", varFactory));
                this.Add(slowMovingTime = new TypeTimeLimitedT("SlowMovingTime", varFactory));
                Fixed = true;
              }

              public CrawlingT(CrawlingT source)
                 : base(source)
              {
                SetFields();
              }

              protected CrawlingT(CrawlingT source, bool beginInit, bool excludeExpressions)
                 : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }

              /// <summary>
              /// Keys "Velocity" and "SlowMovingTime" must stay in step with the Add calls above.
              /// </summary>
              private void SetFields()
              {
                velocity = (TypeVelocityJogModeLimitedT)this.Members["Velocity"];
                slowMovingTime = (TypeTimeLimitedT)this.Members["SlowMovingTime"];
              }

              #region ICrawlingT Members

              TypeVelocityJogModeLimitedT ICrawlingT.Velocity
              {
                get
                {
                  return velocity;
                }
              }

              TypeTimeLimitedT ICrawlingT.SlowMovingTime
              {
                get
                {
                  return slowMovingTime;
                }
              }

              CrawlingT ICrawlingT.GetVar()
              {
                return this;
              }
              #endregion
            }

            /// <summary>
            /// Parameters group holding four limited children, added in the order velocity,
            /// acceleration, following error, message delay.
            /// </summary>
            public class ParametersT : GenBaseComplexVar, IParametersT
            {
              private TypeVelocityUserLimitedT maximumVelocity;
              private TypeAccelerationUserLimitedT acceleration;
              private TypePositionFollowingErrorLimitedT maxFollowingError;
              private TypeTimeLimitedT messageDelay;

              public ParametersT(string name, VariantFactory varFactory)
                 : base(name)
              {
                base.DefaultSaveData = true;
                this.Add(maximumVelocity = new TypeVelocityUserLimitedT("MaximumVelocity", varFactory));
                this.Add(acceleration = new TypeAccelerationUserLimitedT("Acceleration", varFactory));
                this.Add(maxFollowingError = new TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
                this.Add(messageDelay = new TypeTimeLimitedT("MessageDelay", varFactory));
                Fixed = true;
              }

              public ParametersT(ParametersT source)
                 : base(source)
              {
                SetFields();
              }

              protected ParametersT(ParametersT source, bool beginInit, bool excludeExpressions)
                 : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }

              /// <summary>
              /// Rebinds all four fields by name; each cast must match the type created in the name
              /// constructor.
              /// </summary>
              private void SetFields()
              {
                maximumVelocity = (TypeVelocityUserLimitedT)this.Members["MaximumVelocity"];
                acceleration = (TypeAccelerationUserLimitedT)this.Members["Acceleration"];
                maxFollowingError = (TypePositionFollowingErrorLimitedT)this.Members["MaxFollowingError"];
                messageDelay = (TypeTimeLimitedT)this.Members["MessageDelay"];
              }

              #region IParametersT Members

              TypeVelocityUserLimitedT IParametersT.MaximumVelocity
              {
                get
                {
                  return maximumVelocity;
                }
              }

              TypeAccelerationUserLimitedT IParametersT.Acceleration
              {
                get
                {
                  return acceleration;
                }
              }

              TypePositionFollowingErrorLimitedT IParametersT.MaxFollowingError
              {
                get
                {
                  return maxFollowingError;
                }
              }

              TypeTimeLimitedT IParametersT.MessageDelay
              {
                get
                {
                  return messageDelay;
                }
              }

              ParametersT IParametersT.GetVar()
              {
                return this;
              }
              #endregion
            }
          }

          /// <summary>
          /// Network settings node: a timeout switch, a limited connection timeout and an integer
          /// cyclic interval factor.
          /// </summary>
          public class NetworkSettingsT : GenBaseComplexVar, INetworkSettingsT
          {
            private BoolVar connectionTimeoutActive;
            private TypeConnectionTimeoutLimitedT connectionTimeout;
            private IntVar cyclicCommunicationIntervalFactor;

            public NetworkSettingsT(string name, VariantFactory varFactory)
              : base(name)
            {
              base.DefaultSaveData = true;
              // DefaultSaveData is set explicitly only on the plain BoolVar and IntVar children.
              // The factory-built timeout is not marked here.
              this.Add(connectionTimeoutActive = new BoolVar("ConnectionTimeoutActive"));
              this.Add(connectionTimeout = new TypeConnectionTimeoutLimitedT("ConnectionTimeout", varFactory));
              this.Add(cyclicCommunicationIntervalFactor = new IntVar("CyclicCommunicationIntervalFactor"));
              connectionTimeoutActive.DefaultSaveData = true;
              cyclicCommunicationIntervalFactor.DefaultSaveData = true;
              // The interval factor starts at "1", given as a string; ConnectionTimeoutActive and
              // ConnectionTimeout receive no value in this constructor.
              cyclicCommunicationIntervalFactor.SetValue("1");
              Fixed = true;
            }

            public NetworkSettingsT(NetworkSettingsT source)
              : base(source)
            {
              SetFields();
            }

            protected NetworkSettingsT(NetworkSettingsT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }

            private void SetFields()
            {
              // The three keys must match the names used in the Add calls of the name constructor.
              connectionTimeoutActive = (BoolVar)this.Members["ConnectionTimeoutActive"];
              connectionTimeout = (TypeConnectionTimeoutLimitedT)this.Members["ConnectionTimeout"];
              cyclicCommunicationIntervalFactor = (IntVar)this.Members["CyclicCommunicationIntervalFactor"];
            }

            /// <summary>
            /// The timeout switch and the timeout value are separate children, so reading one tells
            /// nothing about the other.
            /// </summary>
            BoolVar INetworkSettingsT.ConnectionTimeoutActive
            {
              get
              {
                return connectionTimeoutActive;
              }
            }

            TypeConnectionTimeoutLimitedT INetworkSettingsT.ConnectionTimeout
            {
              get
              {
                return connectionTimeout;
              }
            }

            IntVar INetworkSettingsT.CyclicCommunicationIntervalFactor
            {
              get
              {
                return cyclicCommunicationIntervalFactor;
              }
            }

            #region INetworkSettingsT Members

            /// <summary>
            /// Returns this same node for callers that need the concrete NetworkSettingsT.
            /// </summary>
            NetworkSettingsT INetworkSettingsT.GetVar()
            {
              return this;
            }

            #endregion
          }

          public partial class ErrorManagementT : GenBaseComplexVar, IErrorManagementT
          {
            /// <summary>
            /// Cached references to the sorting option, the error group collection and the Count
            /// integer.
            /// </summary>
            private ErrorManagementSortingOptionsT sorting;
            private ErrorGroupsT errorGroups;
            private IntVar count;

            /// <summary>
            /// Only the Count IntVar is marked with DefaultSaveData here; Sorting and ErrorGroups
            /// are built through varFactory without that call.
            /// </summary>
            public ErrorManagementT(string name, VariantFactory varFactory)
              : base(name)
            {
              base.DefaultSaveData = true;
              this.Add(sorting = new ErrorManagementSortingOptionsT("Sorting", varFactory));
              this.Add(errorGroups = new ErrorGroupsT("ErrorGroups", varFactory));
              this.Add(count = new IntVar("Count"));
              count.DefaultSaveData = true;
              Fixed = true;
            }

            public ErrorManagementT(ErrorManagementT source)
              : base(source)
            {
              SetFields();
            }

            protected ErrorManagementT(ErrorManagementT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }

            /// <summary>
            /// With no access modifier this method is private; it rebinds all three fields after a
            /// copy.
            /// </summary>
            void SetFields()
            {
              sorting = (ErrorManagementSortingOptionsT)this.Members["Sorting"];
              errorGroups = (ErrorGroupsT)this.Members["ErrorGroups"];
              count = (IntVar)this.Members["Count"];
            }

            #region IErrorManagementT Members

            /// <summary>
            /// Only Sorting is exposed through IErrorManagementT in this class; ErrorGroups and
            /// Count stay reachable only through Members or the cached fields.
            /// </summary>
            ErrorManagementSortingOptionsT IErrorManagementT.Sorting
            {
              get
              {
                return sorting;
              }
            }

            #endregion
          }
        }
      }
    }
  }
}
