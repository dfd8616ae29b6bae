/*
 * Defines the FhppSettingsT node of the EMCAVarsT variable tree, a complex variable with four
 * children: a device profile, a limited network port, a limited timeout and a boolean that says
 * whether the timeout is active. The name constructor creates and registers the children with Add
 * under fixed names. The copy constructors rebuild the cached references from Members by those
 * names through SetFields. DoInit only calls the base, and the interface exposes the device
 * profile through an explicit accessor.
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

// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.relative.namespaceCS] ####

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
    // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.DoInit.Subscribers.and.Publishers] ####

    using Zallevia.TORNETOR.PlugInBase;
    // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.DoInit.Subscribers.and.Publishers] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.relative.namespaceCS] ####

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
                        ///     FhppSettings
                        /// 
                        /// </summary>
                        /// <remarks>Path: \Zallevia.CMMO\Motion\VariabilityData.Framework\EMCA_Variable_Tree.xml</remarks>
                        public partial class FhppSettingsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT
                        {

                            #region Members
                            /// <summary>
                            /// Device profile child, of the FhppProfilesT type, returned through
                            /// IFhppSettingsT.DeviceProfile.
                            /// </summary>
                            private EMCAVarsT.FhppProfilesT deviceProfile;
                            /// <summary>
                            /// Port child, of the TypeNetworkPortLimitedT type.
                            /// </summary>
                            private EMCAVarsT.TypeNetworkPortLimitedT port;
                            /// <summary>
                            /// Timeout child, of the TypeTimeLimitedT type; it sits beside the
                            /// TimeoutActive flag.
                            /// </summary>
                            private EMCAVarsT.TypeTimeLimitedT timeout;
                            /// <summary>
                            /// Boolean child that goes with the timeout value.
                            /// </summary>
                            private BoolVar timeoutActive;
                            #endregion Members

                            #region Constructors

                            /// <summary>Default constructor</summary>
                            public FhppSettingsT(string name, VariantFactory varFactory) : base (name)
                            {
                                // The container is flagged DefaultSaveData before any child is
                                // added.
                                DefaultSaveData = true;
                                // These names are the keys SetFields uses, so each must match
                                // there exactly.
                                Add(deviceProfile = new EMCAVarsT.FhppProfilesT("DeviceProfile",varFactory));
                                Add(port = new EMCAVarsT.TypeNetworkPortLimitedT("Port",varFactory));
                                Add(timeout = new EMCAVarsT.TypeTimeLimitedT("Timeout",varFactory));
                                Add(timeoutActive = new BoolVar("TimeoutActive"));
                                // Only TimeoutActive is flagged individually; DeviceProfile, Port
                                // and Timeout are left as their own constructors set them.
                                timeoutActive.DefaultSaveData = true;
                                // Set after all four children are added.
                                Fixed = true;
                            }

                            /// <summary>Copy constructor</summary>
                            public FhppSettingsT(FhppSettingsT source) : base (source)
                            {
                                // Resolves the four fields from this copy's own Members rather
                                // than taking them from source.
                                SetFields();
                            }

                            /// <summary>Advanced copy constructor</summary>
                            protected FhppSettingsT(FhppSettingsT source, bool beginInit, bool excludeExpressions) : base (source, beginInit, excludeExpressions)
                            {
                                // Forwards beginInit and excludeExpressions to the base unchanged,
                                // then calls SetFields.
                                SetFields();
                            }

                            #endregion Constructors

                            #region DoInit

                            /// <summary>
                            /// Only calls the base DoInit; no validators are attached to the port
                            /// or timeout here.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT_publisher.DoInit] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT_publisher.DoInit] ####
                            }
                            /// <summary>
                            /// Caches a reference to all fields in this instance.
                            /// </summary>
                            private void SetFields()
                            {
                                // Each cast has to match the type created for that name in the
                                // name constructor.
                                deviceProfile = (EMCAVarsT.FhppProfilesT)Members["DeviceProfile"];
                                port = (EMCAVarsT.TypeNetworkPortLimitedT)Members["Port"];
                                timeout = (EMCAVarsT.TypeTimeLimitedT)Members["Timeout"];
                                timeoutActive = (BoolVar)Members["TimeoutActive"];
                                // #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT_publisher.SetFields] ####
                                // #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT_publisher.SetFields] ####
                            }

                            #endregion DoInit

                            #region Naming

                            #endregion Naming

                            #region Serialization

                            #endregion Serialization

                            #region Loading

                            #endregion Loading

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT members

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT Accessors

                            /// <summary>
                            /// Returns the cached device profile child; as an explicit
                            /// implementation it is reachable only through an IFhppSettingsT
                            /// reference.
                            /// </summary>
                            EMCAVarsT.FhppProfilesT EMCAVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.DeviceProfile
                            {
                                get { return deviceProfile; }
                            }
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT Accessors

                            #region ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT Methods



                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT Methods
                            #endregion ICmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT members

                        }
                    }
                }
            }
        }
    }
// #### RTI GENERATED CODE BEGIN [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.relative.codeend] ####
// #### RTI GENERATED CODE END [EMCAVarsT_CmmoBaseT_DataT_ControllerT_FieldbusT_FhppSettingsT.relative.codeend] ####
}
