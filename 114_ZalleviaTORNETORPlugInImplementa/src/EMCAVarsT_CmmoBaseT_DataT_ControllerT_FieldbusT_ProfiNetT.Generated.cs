/*
 * Holds the initialisation and field lookup for the ProfiNetT node of the EMCAVarsT variable tree,
 * which has five children: a device name, a parameterisation interface selector, and the IP
 * address, subnet mask and default gateway. SetFields caches typed references to these children by
 * looking up their names in Members. DoInit adds validators to the device name and the three
 * address values, using those cached references, and the explicit interface accessors return the
 * same fields. All of the validators run only when BusProtocol equals 6 and
 * ParameterisationInterface equals 0.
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

// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.relative.namespaceCS] ####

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
    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.DoInit.Subscribers.and.Publishers] ####

    using Zallevia.TORNETOR.PlugInBase;
    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.DoInit.Subscribers.and.Publishers] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.relative.namespaceCS] ####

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
                        ///     Profinet
                        /// 
                        /// </summary>
                        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                        public partial class ProfiNetT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT
                        {

                            #region Constructors

                            #endregion Constructors

                            #region DoInit

                            /// <summary>
                            /// Calls the base DoInit before adding five validators with the same
                            /// calcFactory. Every enable condition needs DeactivateValidator false,
                            /// Runtime.Configuration.Present true, BusProtocol equal to 6 and
                            /// ParameterisationInterface equal to 0. With BusProtocol 8, or any
                            /// other ParameterisationInterface value, none of them applies.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // The gateway format check runs for every gateway value once the
                                // shared condition holds, including 0.
                                defaultGateway.AddValidator(new Validator ( 
                                    "IsValidGatewayIpAddress(this)", 
                                    "ErrorProvider_IpAddressValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & ({ParameterisationInterface} == 0)", 
                                    true, calcFactory));
                                // Checks the gateway against the IpAddress and SubnetMask siblings
                                // reached through the parent prefix. The (this != 0) term skips
                                // the check for a gateway of 0. For example, with the shared
                                // condition met and DefaultGateway 0, only IsValidGatewayIpAddress
                                // runs.
                                defaultGateway.AddValidator(new Validator ( 
                                    "AreInSameSubnet(this, {parent.IpAddress}, {parent.SubnetMask})", 
                                    "ErrorProvider_SameSubnetValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & ({ParameterisationInterface} == 0) & (this != 0)", 
                                    true, calcFactory));
                                // The mask check has no zero exemption and runs for any value once
                                // the shared condition holds.
                                subnetMask.AddValidator(new Validator ( 
                                    "IsValidSubnetmask(this)", 
                                    "ErrorProvider_SubnetmaskValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & ({ParameterisationInterface} == 0)", 
                                    true, calcFactory));
                                // The device name is the only StringVar child given a validator,
                                // IsValidProfinetDeviceName, with its own error provider key.
                                deviceName.AddValidator(new Validator ( 
                                    "IsValidProfinetDeviceName(this)", 
                                    "ErrorProvider_ProfiNetDeviceNameValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & ({ParameterisationInterface} == 0)", 
                                    true, calcFactory));
                                // The address check shares ErrorProvider_IpAddressValidator with
                                // the first gateway check but calls IsValidIpAddress.
                                ipAddress.AddValidator(new Validator ( 
                                    "IsValidIpAddress(this)", 
                                    "ErrorProvider_IpAddressValidator", 
                                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & ({ParameterisationInterface} == 0)", 
                                    true, calcFactory));
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT_publisher.DoInit] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT_publisher.DoInit] ####
                            }
                            /// <summary>
                            /// Caches a reference to all fields in this instance.
                            /// </summary>
                            private void SetFields()
                            {
                                // The keys and casts here must match the names and types under
                                // which these five children were registered in Members, or the
                                // lookup or cast fails.
                                deviceName = (StringVar)Members["DeviceName"];
                                parameterisationInterface = (EMCAVarsT.TypeParameterisationInterfaceT)Members["ParameterisationInterface"];
                                ipAddress = (LongVar)Members["IpAddress"];
                                subnetMask = (LongVar)Members["SubnetMask"];
                                defaultGateway = (LongVar)Members["DefaultGateway"];
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT_publisher.SetFields] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT_publisher.SetFields] ####
                            }

                            #endregion DoInit

                            #region Naming

                            #endregion Naming

                            #region Serialization

                            #endregion Serialization

                            #region Loading

                            #endregion Loading

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT members

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT Accessors

                            /// <summary>
                            /// Returns the cached device name child, which is reachable only
                            /// through an IProfiNetT reference.
                            /// </summary>
                            StringVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.DeviceName
                            {
                                get { return deviceName; }
                            }
                            /// <summary>
                            /// 
                            ///     Defines if IP settings will be controlled by TORNETOR or auto detected by device
                            ///     
                            /// </summary>
                            EMCAVarsT.TypeParameterisationInterfaceT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.ParameterisationInterface
                            {
                                // Returns the cached selector whose value, compared with 0, gates
                                // every validator in DoInit.
                                get { return parameterisationInterface; }
                            }
                            /// <summary>
                            /// Returns the cached IP address, which the gateway's same-subnet check
                            /// also reads through {parent.IpAddress}.
                            /// </summary>
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.IpAddress
                            {
                                get { return ipAddress; }
                            }
                            /// <summary>
                            /// Returns the cached subnet mask, which the gateway's same-subnet
                            /// check also reads through {parent.SubnetMask}.
                            /// </summary>
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.SubnetMask
                            {
                                get { return subnetMask; }
                            }
                            /// <summary>
                            /// Returns the cached gateway child, which carries two validators.
                            /// </summary>
                            LongVar EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.DefaultGateway
                            {
                                get { return defaultGateway; }
                            }
                            /// <summary>
                            /// Returns a reference to this instance as the concrete type
                            /// variable.
                            /// NOTE: This method is created solely to support variable mapping.
                            /// 
                            /// </summary>
                            EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfiNetT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.GetVar()
                            {
                                // Returns this instance as the concrete ProfiNetT for callers that
                                // hold only IProfiNetT.
                                return this;
                            }
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT Accessors

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT Methods



                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT Methods
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT members

                        }
                    }
                }
            }
        }
    }
// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.relative.codeend] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_ProfiNetT.relative.codeend] ####
}
