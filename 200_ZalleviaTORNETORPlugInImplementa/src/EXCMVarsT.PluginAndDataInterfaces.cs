/*
 * Declares the read-only interfaces through which plug-in code reaches the nested variable groups
 * of EXCMVarsT. These cover the PluginT branch (terminal, configuration, dynamic data, manual
 * move, status, measurement system, trace and value mapping) and the DataT branch. Each interface
 * exposes get-only typed variables such as BoolVar, IntVar, StringVar or limited types, or the
 * interface of a child group, so callers walk the tree one level at a time. Every interface ends
 * with GetVar, which returns the concrete nested class behind it for code that needs more than the
 * interface offers.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Scope;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using System;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region Variables in Groups

        #region CmmoBase

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region Plugin

            public partial class PluginT : GenBaseComplexVar, IPluginT
            {
                #region Terminal
                public partial class TerminalT : GenBaseComplexVar, ITerminalT
                {
                    #region IComObjects
                    /// <summary>
                    /// Because this extends the non-generic IEnumerable, a foreach over it yields
                    /// object and each item needs a cast to ICommunicationObjectItemT; the indexer
                    /// together with GetCount gives typed access instead.
                    /// </summary>
                    public interface ICommunicationObjectsT : System.Collections.IEnumerable
                    {
                        /// <summary>
                        /// The interface sets no bounds rule, so what an out-of-range index does is
                        /// left to the implementing class.
                        /// </summary>
                        ICommunicationObjectItemT this[int index] { get; }
                        int GetCount();

                        /// <summary>
                        /// The return type is written through the full nesting path
                        /// CmmoBaseT.PluginT.TerminalT, naming the concrete collection class.
                        /// </summary>
                        CmmoBaseT.PluginT.TerminalT.CommunicationObjectsT GetVar();
                    }
                    #endregion

                }
                #endregion

                #region Configuration

                /// <summary>
                /// All properties are get-only, so a caller cannot replace the variable objects
                /// themselves through this interface, only work with the ones it returns.
                /// </summary>
                public interface IConfigurationT
                {
                    BoolVar AskUser { get; }
                    BoolVar UserWantsToReset { get; }
                    BoolVar UserWantsToDeletePositionTable { get; }
                    BoolVar SupressAutomaticDownloadWarning { get; }
                    BoolVar SupressReset { get; }
                    BoolVar DeactivateTimeoutMonitoring { get; }
                    BoolVar ChangingMeasurementSystem { get; }
                    BoolVar ChangingConfiguration { get; }
                    BoolVar ChangingSize { get; }
                    BoolVar Synchronized { get; }
                    BoolVar Uploading { get; }
                    BoolVar Syncing { get; }
                    BoolVar Importing { get; }
                    BoolVar Simulating { get; }
                    BoolVar AcknowledgeErrorLogin { get; }
                    BoolVar FirstConfiguration { get; }
                    /// <summary>
                    /// Version is a child group typed by the IVersionT nested in ConfigurationT,
                    /// not a single value.
                    /// </summary>
                    ConfigurationT.IVersionT Version { get; }
                    IntVar PositionListIndex { get; }
                    BoolVar ControlInterfaceRequiresRestart { get; }
                    BoolVar RestartNotThisTime { get; }

                    /// <summary>
                    /// Unlike Version, RestartParameter is exposed as the concrete
                    /// RestartParametersT rather than an interface.
                    /// </summary>
                    RestartParametersT RestartParameter { get; }

                    ConfigurationT GetVar();
                }

                #endregion

                #region DynamicData

                /// <summary>
                /// One BoolVar per recordable quantity: motor-side values come in M1 and M2 pairs,
                /// position and km-counter values also in X and Y forms, and the voltage and I2T
                /// entries stand alone.
                /// </summary>
                public interface IDynamicDataT
                {
                    BoolVar EnableRecordNumber { get; }
                    BoolVar EnableTargetPositionM1 { get; }
                    BoolVar EnableTargetPositionM2 { get; }
                    BoolVar EnableTargetPositionX { get; }
                    BoolVar EnableTargetPositionY { get; }
                    BoolVar EnableActualPositionM1 { get; }
                    BoolVar EnableActualPositionM2 { get; }
                    BoolVar EnableActualPositionX { get; }
                    BoolVar EnableActualPositionY { get; }
                    BoolVar EnableTargetVelocityM1 { get; }
                    BoolVar EnableTargetVelocityM2 { get; }
                    BoolVar EnableActualVelocityM1 { get; }
                    BoolVar EnableActualVelocityM2 { get; }
                    BoolVar EnableTargetAccelerationM1 { get; }
                    BoolVar EnableTargetAccelerationM2 { get; }
                    BoolVar EnableActualAccelerationM1 { get; }
                    BoolVar EnableActualAccelerationM2 { get; }
                    BoolVar EnableMotorCurrentM1 { get; }
                    BoolVar EnableMotorCurrentM2 { get; }
                    BoolVar EnableContouringErrorM1 { get; }
                    BoolVar EnableContouringErrorM2 { get; }
                    BoolVar EnableKmCounterX { get; }
                    BoolVar EnableKmCounterY { get; }
                    BoolVar EnableIntermediateCircuitVoltage { get; }
                    BoolVar EnableLogicVoltage { get; }
                    BoolVar EnableI2TLevel { get; }

                    DynamicDataT GetVar();
                }

                #endregion

                #region ManualMove

                public interface IManualMoveT
                {
                    /// <summary>
                    /// Each manual-move member has its own ...LimitedT type instead of a plain
                    /// IntVar, one each for the X delta, Y delta, increment and velocity.
                    /// </summary>
                    TypePositionXManualMoveLimitedT DeltaPosX { get; }
                    TypePositionYManualMoveLimitedT DeltaPosY { get; }
                    TypeIncrementManualMoveLimitedT Increment { get; }
                    TypeVelocityManualMoveLimitedT Velocity { get; }

                    ManualMoveT GetVar();
                }

                #endregion

                #region Status
                public interface IStatusT
                {
                    BoolVar Online { get; }
                    BoolVar FirmwareOutdated { get; }
                    BoolVar DevelopersModeActive { get; }

                    /// <summary>
                    /// Docking and Motion are child groups whose interfaces are nested in StatusT,
                    /// so they carry further variables below this level.
                    /// </summary>
                    StatusT.IDockingT Docking { get; }
                    StatusT.IMotionT Motion { get; }

                    StatusT GetVar();
                }
                #endregion

                #region SystemOfMeasurements

                public interface ISystemOfMeasurementsT
                {
                    IntVar Index { get; }
                    IntVar Accuracy { get; }
                    IntVar OldIndex { get; }

                    /// <summary>
                    /// Linear and Rotative are exposed as concrete types while DecimalPlaces is
                    /// reached through its interface nested in SystemOfMeasurementsT.
                    /// </summary>
                    LinearMeasurementsT Linear { get; }
                    RotativeMeasurementsT Rotative { get; }
                    SystemOfMeasurementsT.IDecimalPlacesT DecimalPlaces { get; }

                    SystemOfMeasurementsT GetVar();
                }
                #endregion

                #region Terminal

                public interface ITerminalT
                {
                    /// <summary>
                    /// This is the enumerable collection interface declared inside TerminalT above.
                    /// </summary>
                    TerminalT.ICommunicationObjectsT CommunicationObjects { get; }
                    IntVar Index { get; }
                    IntVar SubIndex { get; }
                    StringVar ValueWriteObject { get; }
                    StringVar ValueAnswer { get; }

                    TerminalT GetVar();
                }
                #endregion

                #region Trace
                public interface ITraceT
                {
                    /// <summary>
                    /// Both paths are held as StringVar values.
                    /// </summary>
                    StringVar DataPath { get; }
                    StringVar PersistencePath { get; }

                    TraceT GetVar();
                }
                #endregion

                #region ValueMapping

                public interface IValueMappingT
                {
                    /// <summary>
                    /// The feed constants for M1 and M2 are separate child groups, each with its
                    /// own interface nested in ValueMappingT.
                    /// </summary>
                    ValueMappingT.IFeedConstantM1T FeedConstantM1 { get; }
                    ValueMappingT.IFeedConstantM2T FeedConstantM2 { get; }

                    ValueMappingT GetVar();
                }
                #endregion

            }

            #endregion

            #region Data

            /// <summary>
            /// IDataT sits directly in CmmoBaseT beside PluginT and has its own Configuration and
            /// Trace groups.
            /// </summary>
            public interface IDataT
            {
                StringVar ProjectIdentifier { get; }

                BoolVar DevelopersMode { get; }

                /// <summary>
                /// DataT.IConfigurationT is the interface nested in DataT, a separate type from
                /// PluginT.IConfigurationT declared above; the same holds for DataT.ITraceT and
                /// PluginT.ITraceT.
                /// </summary>
                DataT.IConfigurationT Configuration { get; }
                DataT.IControlInterfaceT ControlInterface { get; }
                DataT.IApplicationDataT ApplicationData { get; }
                DataT.IAxisT Axis { get; }
                DataT.IMotorT Motor { get; }
                DataT.IControllerT Controller { get; }
                DataT.ITraceT Trace { get; }
                DataT.IIdentificationT Identification { get; }

                /// <summary>
                /// Returns the concrete DataT behind this interface, following the same pattern as
                /// the PluginT interfaces.
                /// </summary>
                DataT GetVar();
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
