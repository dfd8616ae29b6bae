/*
 * Defines the EthernetIpT node of the EMCAVarsT variable tree, a complex variable that owns ten
 * child variables: an address mode, three LongVar address values, and configuration mode, speed
 * and duplex settings for port 1 and port 2. The name constructor creates each child, registers it
 * under a fixed name with Add and keeps a typed reference in a private field. The copy
 * constructors leave the copying to the base class and then rebuild those references from Members
 * through SetFields. DoInit attaches conditional validators to the address, mask and gateway, and
 * the explicit interface accessors hand out the cached children.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.Scan;
using ValueT = System.Int64;
using Zallevia.TORNETOR.PlugInBase.Communication;
using EMCATypes;

// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.relative.namespaceCS] ####

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Interfaces;
    using Zallevia.TORNETOR.PlugInBase.Drives.Scan;
    using ValueT = System.Int64;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using EMCATypes;
    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.DoInit.Subscribers.and.Publishers] ####

    using Zallevia.TORNETOR.PlugInBase;
    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.DoInit.Subscribers.and.Publishers] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.relative.namespaceCS] ####

    /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
        public partial class CmmoBaseT : GenBaseComplexVar, EMCAVarsT.ICmmoBaseT
        {
            /// <summary>
            /// 
            ///     Data
            /// 
            /// </summary>
            /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
            public partial class DataT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.IDataT
            {
                /// <summary>
                /// 
                ///     Controller
                /// 
                /// </summary>
                /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                public partial class ControllerT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.IControllerT
                {
                    /// <summary>
                    /// 
                    ///     Fieldbus
                    /// 
                    /// </summary>
                    /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                    public partial class FieldbusT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT
                    {
                        /// <summary>
                        /// 
                        ///     Ethernet/IP
                        /// 
                        /// </summary>
                        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                        public partial class EthernetIpT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT
                        {

                            #region Members
                            /// <summary>
                            /// 
                            ///     select the ip address mode
                            ///     
                            /// </summary>
                            private EMCAVarsT.TypeEthernetIpAddressModeT addressMode;
                            /// <summary>
                            /// IP address child; DoInit gives it an IsValidIpAddress validator, and
                            /// the second gateway validator reads it through {parent.IpAddress}.
                            /// </summary>
                            private LongVar ipAddress;
                            /// <summary>
                            /// Subnet mask child; it is checked by IsValidSubnetmask and is also an
                            /// input to the gateway's AreInSameSubnet check.
                            /// </summary>
                            private LongVar subnetMask;
                            /// <summary>
                            /// Gateway child; it is the only child here with two validators, a
                            /// format check and a same-subnet check against the address and mask.
                            /// </summary>
                            private LongVar defaultGateway;
                            /// <summary>
                            /// Port configuration, speed and duplex children come in pairs for port
                            /// 1 and port 2; DoInit attaches no validators to any of these six.
                            /// </summary>
                            private EMCAVarsT.TypeEthernetIpPortConfigurationModeT port1ConfigMode;
                            private EMCAVarsT.TypeEthernetIpPortConfigurationModeT port2ConfigMode;
                            private EMCAVarsT.TypeEthernetIpPortSpeedT port1Speed;
                            private EMCAVarsT.TypeEthernetIpPortSpeedT port2Speed;
                            private EMCAVarsT.TypeEthernetIpPortDuplexModeT port1DuplexMode;
                            private EMCAVarsT.TypeEthernetIpPortDuplexModeT port2DuplexMode;
                            #endregion Members

                            #region Constructors

                            /// <summary>Default constructor</summary>
                            public EthernetIpT(string name, VariantFactory varFactory) : base (name)
                            {
                                // #### RTI GENERATED CODE BEGIN [EthernetIpT_Constructor_Vars_DefaultSaveData.EthernetIpT] ####
                                DefaultSaveData = true;
                                // #### RTI GENERATED CODE END [EthernetIpT_Constructor_Vars_DefaultSaveData.EthernetIpT] ####
                                Add(addressMode = new EMCAVarsT.TypeEthernetIpAddressModeT("AddressMode",varFactory));
                                // Each string name passed here is the key SetFields later looks up
                                // in Members, so a name must be changed in both places at once or
                                // a copied instance will not find the child.
                                Add(ipAddress = new LongVar("IpAddress"));
                                Add(subnetMask = new LongVar("SubnetMask"));
                                Add(defaultGateway = new LongVar("DefaultGateway"));
                                Add(port1ConfigMode = new EMCAVarsT.TypeEthernetIpPortConfigurationModeT("Port1ConfigMode",varFactory));
                                Add(port2ConfigMode = new EMCAVarsT.TypeEthernetIpPortConfigurationModeT("Port2ConfigMode",varFactory));
                                Add(port1Speed = new EMCAVarsT.TypeEthernetIpPortSpeedT("Port1Speed",varFactory));
                                Add(port2Speed = new EMCAVarsT.TypeEthernetIpPortSpeedT("Port2Speed",varFactory));
                                Add(port1DuplexMode = new EMCAVarsT.TypeEthernetIpPortDuplexModeT("Port1DuplexMode",varFactory));
                                Add(port2DuplexMode = new EMCAVarsT.TypeEthernetIpPortDuplexModeT("Port2DuplexMode",varFactory));
                                // Only the three LongVar children are flagged DefaultSaveData
                                // individually; the address mode and the six port settings are
                                // left as their own constructors set them, while the container
                                // itself was flagged before any child was added.
                                defaultGateway.DefaultSaveData = true;
                                subnetMask.DefaultSaveData = true;
                                ipAddress.DefaultSaveData = true;
                                // Set last, after all ten children and their save flags are in
                                // place; the copy constructors do not set it here.
                                Fixed = true;
                            }

                            /// <summary>Copy constructor</summary>
                            public EthernetIpT(EthernetIpT source) : base (source)
                            {
                                // The private fields are never taken from source; SetFields
                                // resolves them from this instance's own Members, so the accessors
                                // return this copy's children rather than those of the source.
                                SetFields();
                            }

                            /// <summary>Advanced copy constructor</summary>
                            protected EthernetIpT(EthernetIpT source, bool beginInit, bool excludeExpressions) : base (source, beginInit, excludeExpressions)
                            {
                                // Passes beginInit and excludeExpressions through to the base
                                // unchanged, then resolves the child fields exactly as the public
                                // copy constructor does.
                                SetFields();
                            }

                            #endregion Constructors

                            #region DoInit

                            /// <summary>
                            /// Calls the base DoInit first and then adds four validators, all built
                            /// with the same calcFactory. Every enable condition needs
                            /// DeactivateValidator false, Runtime.Configuration.Present true,
                            /// BusProtocol equal to 8 and AddressMode equal to 1. If BusProtocol is
                            /// 6, or AddressMode is anything other than 1, none of these validators
                            /// applies to this node.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // This first gateway check applies whenever the shared condition
                                // holds, including when the gateway is 0.
                                defaultGateway.AddValidator(new Validator ( 
                                    "IsValidGatewayIpAddress(this)", 
                                    "ErrorProvider_IpAddressValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &  {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 8) & ({AddressMode} == 1)", 
                                    true, calcFactory));
                                // AreInSameSubnet compares the gateway with the IpAddress and
                                // SubnetMask siblings reached through the parent prefix. The extra
                                // (this != 0) term skips this check for an unset gateway. For
                                // example, with AddressMode 1 and DefaultGateway 0, only
                                // IsValidGatewayIpAddress runs; with a non-zero gateway, both run.
                                defaultGateway.AddValidator(new Validator ( 
                                    "AreInSameSubnet(this, {parent.IpAddress}, {parent.SubnetMask})", 
                                    "ErrorProvider_SameSubnetValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &  {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 8) & ({AddressMode} == 1) & (this != 0)", 
                                    true, calcFactory));
                                // The mask has no zero exemption: once the shared condition holds,
                                // IsValidSubnetmask runs for every value, including 0.
                                subnetMask.AddValidator(new Validator ( 
                                    "IsValidSubnetmask(this)", 
                                    "ErrorProvider_SubnetmaskValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &  {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 8) & ({AddressMode} == 1)", 
                                    true, calcFactory));
                                // The address uses the same error provider key as the first
                                // gateway validator, ErrorProvider_IpAddressValidator, but checks
                                // with IsValidIpAddress instead of the gateway variant.
                                ipAddress.AddValidator(new Validator ( 
                                    "IsValidIpAddress(this)", 
                                    "ErrorProvider_IpAddressValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &  {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 8) & ({AddressMode} == 1)", 
                                    true, calcFactory));
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT_publisher.DoInit] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT_publisher.DoInit] ####
                            }
                            /// <summary>
                            /// Caches a reference to all fields in this instance.
                            /// </summary>
                            private void SetFields()
                            {
                                // Each cast assumes the entry stored under that key has exactly
                                // the type the name constructor created, so a type change in the
                                // constructor needs the same change here.
                                addressMode = (EMCAVarsT.TypeEthernetIpAddressModeT)Members["AddressMode"];
                                ipAddress = (LongVar)Members["IpAddress"];
                                subnetMask = (LongVar)Members["SubnetMask"];
                                defaultGateway = (LongVar)Members["DefaultGateway"];
                                port1ConfigMode = (EMCAVarsT.TypeEthernetIpPortConfigurationModeT)Members["Port1ConfigMode"];
                                port2ConfigMode = (EMCAVarsT.TypeEthernetIpPortConfigurationModeT)Members["Port2ConfigMode"];
                                port1Speed = (EMCAVarsT.TypeEthernetIpPortSpeedT)Members["Port1Speed"];
                                port2Speed = (EMCAVarsT.TypeEthernetIpPortSpeedT)Members["Port2Speed"];
                                port1DuplexMode = (EMCAVarsT.TypeEthernetIpPortDuplexModeT)Members["Port1DuplexMode"];
                                port2DuplexMode = (EMCAVarsT.TypeEthernetIpPortDuplexModeT)Members["Port2DuplexMode"];
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT_publisher.SetFields] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT_publisher.SetFields] ####
                            }

                            #endregion DoInit

                            #region Naming

                            #endregion Naming

                            #region Serialization

                            #endregion Serialization

                            #region Loading

                            #endregion Loading

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT members

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT Accessors

                            /// <summary>
                            /// 
                            ///     select the ip address mode
                            ///     
                            /// </summary>
                            EMCAVarsT.TypeEthernetIpAddressModeT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.AddressMode
                            {
                                // The accessors return the cached fields and do no lookup; as
                                // explicit interface implementations they are reachable only
                                // through an IEthernetIpT reference.
                                get { return addressMode; }
                            }
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.IpAddress
                            {
                                get { return ipAddress; }
                            }
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.SubnetMask
                            {
                                get { return subnetMask; }
                            }
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.DefaultGateway
                            {
                                get { return defaultGateway; }
                            }
                            EMCAVarsT.TypeEthernetIpPortConfigurationModeT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port1ConfigMode
                            {
                                get { return port1ConfigMode; }
                            }
                            EMCAVarsT.TypeEthernetIpPortConfigurationModeT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port2ConfigMode
                            {
                                get { return port2ConfigMode; }
                            }
                            EMCAVarsT.TypeEthernetIpPortSpeedT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port1Speed
                            {
                                get { return port1Speed; }
                            }
                            EMCAVarsT.TypeEthernetIpPortSpeedT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port2Speed
                            {
                                get { return port2Speed; }
                            }
                            EMCAVarsT.TypeEthernetIpPortDuplexModeT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port1DuplexMode
                            {
                                get { return port1DuplexMode; }
                            }
                            EMCAVarsT.TypeEthernetIpPortDuplexModeT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.Port2DuplexMode
                            {
                                get { return port2DuplexMode; }
                            }
                            /// <summary>
                            /// Returns a reference to this instance as the concrete type
                            /// variable.
                            /// NOTE: This method is created solely to support variable mapping.
                            /// 
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.EthernetIpT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IEthernetIpT.GetVar()
                            {
                                // Returns this instance as the concrete EthernetIpT, so code
                                // holding only the interface can reach the class itself.
                                return this;
                            }
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT Accessors

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT Methods



                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT Methods
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT members

                        }
                    }
                }
            }
        }
    }
// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.relative.codeend] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_EthernetIpT.relative.codeend] ####
}
