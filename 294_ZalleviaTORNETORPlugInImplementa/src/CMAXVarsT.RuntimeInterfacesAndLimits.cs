/*
 * Declares, inside the runtime variable group of CMAXVarsT, read-only accessor interfaces that
 * expose device runtime values as typed variable objects such as BoolVar, IntVar, StringVar or
 * composite Type classes. Each interface pairs its getters with a GetVar method that returns the
 * concrete variable class, so code holding only the interface can get back to the object itself.
 * DiagnosisWarningStatusT builds a three-element array variable from a template element, and its
 * explicit interface members read the base Members and Count. LimitsT creates fifteen named
 * children in its main constructor and keeps typed fields for them. Its copy constructors rebind
 * those fields by looking each child up by name, and its explicit ILimitsT getters simply return
 * the fields.
 */
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial interface ICMAXVarsT
        : Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT
    {
    };

    public partial class CMAXVarsT
        : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT
        , ICMAXVarsT
    {
        public partial class RuntimeT
            : GenBaseComplexVar
            , IRuntimeT
        {
            /// <summary>
            /// Identity values of the device; every getter hands out a variable object rather than
            /// a plain number, string or bool, so callers work with that object.
            /// </summary>
            public interface IDeviceT
            {
                UIntVar SupportedLanguages
                {
                    get;
                }

                StringVar DeviceName
                {
                    get;
                }

                /// <summary>
                /// The Raw suffix marks an unsigned value exposed as it stands; nothing in this
                /// interface turns it into another form.
                /// </summary>
                UIntVar SerialNumberRaw
                {
                    get;
                }

                StringVar ProjectIdentifier
                {
                    get;
                }

                BoolVar PartialDownloadPossible
                {
                    get;
                }

                /// <summary>
                /// Returns the implementing object as its concrete DeviceT class, the pattern every
                /// interface in this file follows; LimitsT and DiagnosisWarningStatusT below
                /// implement it as return this.
                /// </summary>
                RuntimeT.DeviceT GetVar();
            }

            /// <summary>
            /// Exposes the two software version requirements as unsigned raw variables and the
            /// manufacturer device name as a string variable; no decoding of the raw numbers
            /// happens in this interface.
            /// </summary>
            public interface IFirmwareHeaderInformationT
            {
                UIntVar MinimumRequiredSoftwareVersionRaw
                {
                    get;
                }

                UIntVar RecommendedRequiredSoftwareVersionRaw
                {
                    get;
                }

                StringVar ManufacturerDeviceName
                {
                    get;
                }

                RuntimeT.FirmwareHeaderInformationT GetVar();
            }

            /// <summary>
            /// Five boolean state flags; this interface alone does not make UpOrDownloading follow
            /// Uploading and Downloading, so a caller should not assume such a relation from the
            /// declarations.
            /// </summary>
            public interface IModeT
            {
                BoolVar Optimizing
                {
                    get;
                }
                BoolVar Uploading
                {
                    get;
                }
                BoolVar Downloading
                {
                    get;
                }
                BoolVar Syncing
                {
                    get;
                }
                BoolVar UpOrDownloading
                {
                    get;
                }

                RuntimeT.ModeT GetVar();
            }

            /// <summary>
            /// Diagnosis counters as IntVar values, an active message table, and two status arrays
            /// typed by the interfaces that are nested inside DiagnosisMemoryT further down.
            /// </summary>
            public interface IDiagnosisMemoryT
            {
                IntVar NumberOfErrorsToRead
                {
                    get;
                }

                IntVar NumberOfErrors
                {
                    get;
                }

                IntVar NumberOfNewErrors
                {
                    get;
                }

                IntVar NumberOfActiveMessages
                {
                    get;
                }

                IntVar TimestampResolution
                {
                    get;
                }

                ITypeActiveDiagnosisListT ActiveMessagesTable
                {
                    get;
                }

                /// <summary>
                /// Typed as the nested interface, so a caller indexes entries through it, asks
                /// GetCount for their number and calls GetVar to reach the concrete array.
                /// </summary>
                RuntimeT.DiagnosisMemoryT.IDiagnosisErrorStatusT DiagnosisErrorStatus
                {
                    get;
                }

                RuntimeT.DiagnosisMemoryT.IDiagnosisWarningStatusT DiagnosisWarningStatus
                {
                    get;
                }

                RuntimeT.DiagnosisMemoryT GetVar();
            }

            /// <summary>
            /// Mixes boolean flags, composite types for the IO actual and nominal values, a
            /// download status number, a configuration status, and nested input and output
            /// interfaces of DeviceStatusT.
            /// </summary>
            public interface IDeviceStatusT
            {
                BoolVar PasswordNeeded
                {
                    get;
                }

                BoolVar PasswordSet
                {
                    get;
                }

                /// <summary>
                /// Motion is typed through an interface, while the IO data properties that follow
                /// are typed as concrete Type classes, so callers of those get the class directly.
                /// </summary>
                ITypeMotionT Motion
                {
                    get;
                }

                BoolVar NoTORNETORControl
                {
                    get;
                }

                BoolVar TORNETORControlButNotEnabled
                {
                    get;
                }

                BoolVar Clamping
                {
                    get;
                }

                TypeBrakeActivationT IODataBrakeActivation
                {
                    get;
                }

                TypeSecondaryActualValueT IoDataSecondaryActualValue
                {
                    get;
                }

                TypePrimaryActualValueT IoDataPrimaryActualValue
                {
                    get;
                }

                TypeSecondaryNominalValuePositionT IoDataSecondaryNominalValuePosition
                {
                    get;
                }

                TypeSecondaryNominalValueForceT IoDataSecondaryNominalValueForce
                {
                    get;
                }

                TypePrimaryNominalValuePositionT IoDataPrimaryNominalValuePosition
                {
                    get;
                }

                TypePrimaryNominalValueForceT IoDataPrimaryNominalValueForce
                {
                    get;
                }

                /// <summary>
                /// These three are interfaces nested in DeviceStatusT, reached the same way as the
                /// diagnosis status arrays: through the interface first, then GetVar for the
                /// concrete object.
                /// </summary>
                RuntimeT.DeviceStatusT.IInputDataT InputData
                {
                    get;
                }

                RuntimeT.DeviceStatusT.IOutputDataT OutputData
                {
                    get;
                }

                RuntimeT.DeviceStatusT.IIODirectOutputDataT IODirectOutputData
                {
                    get;
                }

                IntVar BlockDownloadStatus
                {
                    get;
                }

                TypeConfigurationStatusT ConfigurationStatus
                {
                    get;
                }

                RuntimeT.DeviceStatusT GetVar();
            }

            /// <summary>
            /// Two unsigned raw status values, one IntVar and sixteen boolean flags; the interface
            /// does not say whether the flags are derived from the numeric values, so treat each
            /// property as its own variable.
            /// </summary>
            public interface IEnhancedStatusT
            {
                UIntVar IdentificationStatus
                {
                    get;
                }

                UIntVar MovementTestStatus
                {
                    get;
                }

                IntVar EnhancedAxisInformation
                {
                    get;
                }

                BoolVar LoadVoltage
                {
                    get;
                }

                BoolVar Referenced
                {
                    get;
                }

                BoolVar StaticIdentified
                {
                    get;
                }

                BoolVar DynamicIdentified
                {
                    get;
                }

                BoolVar MovementTestSuccessful
                {
                    get;
                }

                BoolVar MovementTestSkipped
                {
                    get;
                }

                BoolVar MovementTestHardwareExchanged
                {
                    get;
                }

                BoolVar MovementTestUnambiguous
                {
                    get;
                }

                BoolVar MovementTestExecuted
                {
                    get;
                }

                BoolVar MovementTestNotNeeded
                {
                    get;
                }

                BoolVar ForceControl
                {
                    get;
                }

                BoolVar StandStillControl
                {
                    get;
                }

                BoolVar StandStillWarning
                {
                    get;
                }

                BoolVar BrakeOpen
                {
                    get;
                }

                BoolVar ClampingActive
                {
                    get;
                }

                BoolVar Enable
                {
                    get;
                }

                RuntimeT.EnhancedStatusT GetVar();
            }

            /// <summary>
            /// Seventeen boolean capability flags plus one numeric member; each flag is a separate
            /// BoolVar, so a check for one capability reads only that variable.
            /// </summary>
            public interface IDeviceSupportsT
            {
                BoolVar CylinderDiameterDSMI63
                {
                    get;
                }

                BoolVar CylinderDDPC
                {
                    get;
                }

                BoolVar CylinderDDLI
                {
                    get;
                }

                BoolVar DeactivateStandstillControl
                {
                    get;
                }

                BoolVar DiagnosisOptionsFaultNumber58
                {
                    get;
                }

                BoolVar DiagnosisOptionsE50Configuration
                {
                    get;
                }

                BoolVar FHPPSetpointsAndActualValuesExtension
                {
                    get;
                }

                BoolVar FHPPSetpointsAndActualValuesEvlelix
                {
                    get;
                }

                BoolVar LiveBit
                {
                    get;
                }

                BoolVar DriveRecordsExtension
                {
                    get;
                }

                BoolVar ControllerVariantCode
                {
                    get;
                }

                BoolVar HomingWorkPieceMass
                {
                    get;
                }

                BoolVar ActivateE55
                {
                    get;
                }

                BoolVar DGCIOptions
                {
                    get;
                }

                BoolVar Languages
                {
                    get;
                }

                BoolVar ProjectFirmwareVersion
                {
                    get;
                }

                BoolVar ErrorWarning
                {
                    get;
                }

                /// <summary>
                /// The only numeric member of this interface, an IntVar, while every other member
                /// here is a BoolVar.
                /// </summary>
                IntVar MaxTraceVersion
                {
                    get;
                }

                RuntimeT.DeviceSupportsT GetVar();
            }

            /// <summary>
            /// Trace state: a status of its own type, boolean flags for upload, running and the
            /// start, stop and abort results, and a configuration result typed as a class nested in
            /// TraceT.
            /// </summary>
            public interface ITraceT
            {
                TraceStatusTypeT Status
                {
                    get;
                }

                BoolVar UploadPossible
                {
                    get;
                }

                BoolVar Running
                {
                    get;
                }

                BoolVar StartResult
                {
                    get;
                }

                BoolVar StopResult
                {
                    get;
                }

                /// <summary>
                /// Unlike the other result properties this one is not a BoolVar but a nested class
                /// of TraceT.
                /// </summary>
                RuntimeT.TraceT.ConfigurationResultT ConfigurationResult
                {
                    get;
                }

                BoolVar AbortResult
                {
                    get;
                }

                RuntimeT.TraceT GetVar();
            }

            /// <summary>
            /// Implemented by LimitsT below, whose explicit getters return fifteen stored fields in
            /// the same order as these properties; acceleration, deceleration, velocity, force and
            /// force ramp each come as a nominal and a limit pair.
            /// </summary>
            public interface ILimitsT
            {
                LongVar Status
                {
                    get;
                }

                IntVar RecordNumber
                {
                    get;
                }

                /// <summary>
                /// Start and target positions share TypePositionUnlimitedRuntimeT, so one position
                /// type serves both ends of a move record.
                /// </summary>
                TypePositionUnlimitedRuntimeT StartPosition
                {
                    get;
                }

                TypeForceUnlimitedRuntimeT StartForce
                {
                    get;
                }

                TypePositionUnlimitedRuntimeT TargetPosition
                {
                    get;
                }

                TypeAccelerationUnlimitedRuntimeT NominalAcceleration
                {
                    get;
                }

                TypeAccelerationUnlimitedRuntimeT LimitAcceleration
                {
                    get;
                }

                TypeAccelerationUnlimitedRuntimeT NominalDeceleration
                {
                    get;
                }

                TypeAccelerationUnlimitedRuntimeT LimitDeceleration
                {
                    get;
                }

                TypeVelocityUnlimitedRuntimeT NominalVelocity
                {
                    get;
                }

                TypeVelocityUnlimitedRuntimeT LimitVelocity
                {
                    get;
                }

                TypeForceUnlimitedRuntimeT NominalForce
                {
                    get;
                }

                TypeForceUnlimitedRuntimeT LimitForce
                {
                    get;
                }

                TypeForceRampUnlimitedRuntimeT NominalForceRamp
                {
                    get;
                }

                TypeForceRampUnlimitedRuntimeT LimitForceRamp
                {
                    get;
                }

                RuntimeT.LimitsT GetVar();
            }

            /// <summary>
            /// Shares RecordNumber, TargetPosition and NominalForce with ILimitsT, with the same
            /// types, yet it is a separate interface; LimitsT does not list it, so a LimitsT cannot
            /// be used where an IDynamicDataT is expected.
            /// </summary>
            public interface IDynamicDataT
            {
                IntVar RecordNumber
                {
                    get;
                }

                TypePositionUnlimitedRuntimeT TargetPosition
                {
                    get;
                }

                TypePositionUnlimitedRuntimeT ActualPosition
                {
                    get;
                }

                TypeVelocityUnlimitedRuntimeT ActualSpeed
                {
                    get;
                }

                TypeForceUnlimitedRuntimeT ActualForce
                {
                    get;
                }

                TypeForceUnlimitedRuntimeT NominalForce
                {
                    get;
                }

                RuntimeT.DynamicDataT GetVar();
            }

            /// <summary>
            /// Groups three nested interfaces of OptimizeDataT; each property returns an interface,
            /// so the concrete objects are reached through their own GetVar.
            /// </summary>
            public interface IOptimizeDataT
            {
                RuntimeT.OptimizeDataT.IPositionDataT PositionData
                {
                    get;
                }

                RuntimeT.OptimizeDataT.IPositionControllerT PositionController
                {
                    get;
                }

                RuntimeT.OptimizeDataT.IForceControllerT ForceController
                {
                    get;
                }

                RuntimeT.OptimizeDataT GetVar();
            }

            /// <summary>
            /// Velocity and workpiece mass each appear as a double display value next to an int
            /// percentage; the interface declares no link between the two numbers of a pair.
            /// </summary>
            public interface IManualMoveDataT
            {
                DoubleVar VelocityDisplayValue
                {
                    get;
                }

                IntVar VelocityPercentage
                {
                    get;
                }

                DoubleVar WorkpieceMassDisplayValue
                {
                    get;
                }

                IntVar WorkpieceMassPercentage
                {
                    get;
                }

                /// <summary>
                /// Position uses TypePositionRuntimeT and its step uses TypePositionBaseRuntimeT,
                /// not the Unlimited runtime types used by ILimitsT and IDynamicDataT.
                /// </summary>
                TypePositionRuntimeT Position
                {
                    get;
                }

                TypePositionBaseRuntimeT PositionStep
                {
                    get;
                }

                RuntimeT.ManualMoveDataT GetVar();
            }

            /// <summary>
            /// Follows the shape of IManualMoveDataT with a force ramp in place of velocity and
            /// force in place of position, and adds two boolean monitoring flags.
            /// </summary>
            public interface IManualForceDataT
            {
                DoubleVar ForceRampDisplayValue
                {
                    get;
                }

                IntVar ForceRampPercentage
                {
                    get;
                }

                DoubleVar WorkpieceMassDisplayValue
                {
                    get;
                }

                IntVar WorkpieceMassPercentage
                {
                    get;
                }

                TypeForceRuntimeT Force
                {
                    get;
                }

                TypeForceBaseRuntimeT ForceStep
                {
                    get;
                }

                BoolVar PositionMonitoring
                {
                    get;
                }

                BoolVar VelocityMonitoring
                {
                    get;
                }

                RuntimeT.ManualForceDataT GetVar();
            }

            /// <summary>
            /// Movement test data: a valve control value typed by a nested interface of
            /// MovementTestDataT and an IntVar progress.
            /// </summary>
            public interface IMovementTestDataT
            {
                RuntimeT.MovementTestDataT.IValveControlValueT ValveControlValue
                {
                    get;
                }

                IntVar Progress
                {
                    get;
                }

                RuntimeT.MovementTestDataT GetVar();
            }

            /// <summary>
            /// Identification data: a LongVar mode, nested interfaces for the positive and negative
            /// directions, mass values and an IntVar progress, the same progress type as
            /// IMovementTestDataT.
            /// </summary>
            public interface IIdentificationDataT
            {
                LongVar Mode
                {
                    get;
                }

                RuntimeT.IdentificationDataT.IPositiveDirectionT PositiveDirection
                {
                    get;
                }

                RuntimeT.IdentificationDataT.INegativeDirectionT NegativeDirection
                {
                    get;
                }

                TypeMassRuntimeT Mass
                {
                    get;
                }

                TypeMassInfoT MassInfo
                {
                    get;
                }

                IntVar Progress
                {
                    get;
                }

                RuntimeT.IdentificationDataT GetVar();
            }

            /// <summary>
            /// Holds a single DoubleVar, the delay time, besides GetVar.
            /// </summary>
            public interface ITestModeT
            {
                DoubleVar DelayTime
                {
                    get;
                }

                RuntimeT.TestModeT GetVar();
            }

            /// <summary>
            /// Two IntVar values, PNU and Index, taken as they stand.
            /// </summary>
            public interface IFPCT
            {
                IntVar PNU
                {
                    get;
                }

                IntVar Index
                {
                    get;
                }

                RuntimeT.FPCT GetVar();
            }

            /// <summary>
            /// Plugin data: a configuration typed by a nested interface of PluginT, the available
            /// firmware versions and a string variable for the project firmware version path.
            /// </summary>
            public interface IPluginT
            {
                RuntimeT.PluginT.IConfigurationT Configuration
                {
                    get;
                }

                TypeFirmwareVersionT AvailableFirmwareVersions
                {
                    get;
                }

                StringVar ProjectFirmwareVersionPath
                {
                    get;
                }

                RuntimeT.PluginT GetVar();
            }

            /// <summary>
            /// One segment number and two unsigned checksums, nominal and actual, held as separate
            /// variables so each can be read on its own.
            /// </summary>
            public interface IChecksumT
            {
                IntVar Segment
                {
                    get;
                }

                UIntVar NominalChecksum
                {
                    get;
                }

                UIntVar ActualChecksum
                {
                    get;
                }

                RuntimeT.ChecksumT GetVar();
            }

            /// <summary>
            /// List-shaped like the diagnosis status arrays: an int indexer, a GetCount method
            /// rather than a Count property, and IEnumerable for foreach.
            /// </summary>
            public interface ICPXModulesT
                : System.Collections.IEnumerable
            {
                RuntimeT.CPXModulesT.ICPXModuleT this[int index]
                {
                    get;
                }

                int GetCount();
                RuntimeT.CPXModulesT GetVar();
            }

            /// <summary>
            /// Four string variables describing version information, each exposed as its own
            /// StringVar.
            /// </summary>
            public interface ICPXVersionT
            {
                StringVar Protocol
                {
                    get;
                }

                StringVar HexFiles
                {
                    get;
                }

                StringVar CBUSRevision
                {
                    get;
                }

                StringVar KernelOS
                {
                    get;
                }

                RuntimeT.CPXVersionT GetVar();
            }

            public partial class DiagnosisMemoryT
            : GenBaseComplexVar
            , IDiagnosisMemoryT
            {
                /// <summary>
                /// Array variable whose elements are TypeDiagnosisStatusT; its interface members
                /// are explicit, so the indexer, GetCount and GetVar are reached only through an
                /// IDiagnosisWarningStatusT reference.
                /// </summary>
                public class DiagnosisWarningStatusT
                : GenBaseArrayVar
                , IDiagnosisWarningStatusT
                {
                    /// <summary>
                    /// The base receives a template element named Item, and three elements named
                    /// Item0, Item1 and Item2 are then added, so a fresh instance holds entries at
                    /// indices 0, 1 and 2.
                    /// </summary>
                    public DiagnosisWarningStatusT(string name, VariantFactory varFactory)
                        : base(name, new TypeDiagnosisStatusT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit runs on the template element only, and before the three
                        // elements are added.
                        TemplateMember.BeginInit();
                        Add(new TypeDiagnosisStatusT("Item0", varFactory));
                        Add(new TypeDiagnosisStatusT("Item1", varFactory));
                        Add(new TypeDiagnosisStatusT("Item2", varFactory));
                    }

                    /// <summary>
                    /// Copies through the base constructor; unlike LimitsT this class keeps no
                    /// typed fields, so there is nothing to rebind and the indexer reads Members
                    /// directly.
                    /// </summary>
                    public DiagnosisWarningStatusT(DiagnosisWarningStatusT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Passes beginInit and excludeExpressions unchanged to the base constructor,
                    /// which decides what they do.
                    /// </summary>
                    protected DiagnosisWarningStatusT(DiagnosisWarningStatusT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    ITypeDiagnosisStatusT IDiagnosisWarningStatusT.this[int i]
                    {
                        get
                        {
                            // Casts the stored member to ITypeDiagnosisStatusT; an element of
                            // another type at index i would make this explicit cast throw
                            // InvalidCastException.
                            return (ITypeDiagnosisStatusT)Members[i];
                        }
                    }

                    int IDiagnosisWarningStatusT.GetCount()
                    {
                        // Reports the base Count, so for a fresh instance built by the main
                        // constructor it counts the three added elements, and a copy reports
                        // whatever its source held.
                        return Count;
                    }

                    DiagnosisWarningStatusT IDiagnosisWarningStatusT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Same shape as IDiagnosisWarningStatusT below, differing only in the concrete
                /// class its GetVar returns.
                /// </summary>
                public interface IDiagnosisErrorStatusT
                : System.Collections.IEnumerable
                {
                    ITypeDiagnosisStatusT this[int index]
                    {
                        get;
                    }

                    int GetCount();
                    DiagnosisErrorStatusT GetVar();
                }

                public interface IDiagnosisWarningStatusT
                : System.Collections.IEnumerable
                {
                    ITypeDiagnosisStatusT this[int index]
                    {
                        get;
                    }

                    int GetCount();
                    DiagnosisWarningStatusT GetVar();
                }
            }

            /// <summary>
            /// Complex variable with fifteen children held twice: as named entries in the base
            /// Members and as typed private fields that the explicit ILimitsT getters return.
            /// </summary>
            public class LimitsT
                : GenBaseComplexVar
                , ILimitsT
            {
                #region member variables

                /// <summary>
                /// Typed shortcuts to the children; the main constructor sets them as it creates
                /// each child, and the copy constructors set them through SetFields, so each field
                /// points at the same object as its Members entry.
                /// </summary>
                LongVar status;
                IntVar recordNumber;
                TypePositionUnlimitedRuntimeT startPosition;
                TypeForceUnlimitedRuntimeT startForce;
                TypePositionUnlimitedRuntimeT targetPosition;
                TypeAccelerationUnlimitedRuntimeT nominalAcceleration;
                TypeAccelerationUnlimitedRuntimeT limitAcceleration;
                TypeAccelerationUnlimitedRuntimeT nominalDeceleration;
                TypeAccelerationUnlimitedRuntimeT limitDeceleration;
                TypeVelocityUnlimitedRuntimeT nominalVelocity;
                TypeVelocityUnlimitedRuntimeT limitVelocity;
                TypeForceUnlimitedRuntimeT nominalForce;
                TypeForceUnlimitedRuntimeT limitForce;
                TypeForceRampUnlimitedRuntimeT nominalForceRamp;
                TypeForceRampUnlimitedRuntimeT limitForceRamp;

                #endregion

                #region Structors

                /// <summary>
                /// Each assignment inside Add stores the new child in its field and registers it in
                /// one expression, so field and member cannot diverge; the name strings must equal
                /// the keys SetFields looks up, for example StartForce here and
                /// Members["StartForce"] there.
                /// </summary>
                public LimitsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(status = new LongVar("Status"));
                    Add(recordNumber = new IntVar("RecordNumber"));
                    // The composite children receive varFactory, while the plain LongVar and
                    // IntVar children above are built from a name alone.
                    Add(startPosition = new TypePositionUnlimitedRuntimeT("StartPosition", varFactory));
                    Add(startForce = new TypeForceUnlimitedRuntimeT("StartForce", varFactory));
                    Add(targetPosition = new TypePositionUnlimitedRuntimeT("TargetPosition", varFactory));
                    Add(nominalAcceleration = new TypeAccelerationUnlimitedRuntimeT("NominalAcceleration", varFactory));
                    Add(limitAcceleration = new TypeAccelerationUnlimitedRuntimeT("LimitAcceleration", varFactory));
                    Add(nominalDeceleration = new TypeAccelerationUnlimitedRuntimeT("NominalDeceleration", varFactory));
                    Add(limitDeceleration = new TypeAccelerationUnlimitedRuntimeT("LimitDeceleration", varFactory));
                    Add(nominalVelocity = new TypeVelocityUnlimitedRuntimeT("NominalVelocity", varFactory));
                    Add(limitVelocity = new TypeVelocityUnlimitedRuntimeT("LimitVelocity", varFactory));
                    Add(nominalForce = new TypeForceUnlimitedRuntimeT("NominalForce", varFactory));
                    Add(limitForce = new TypeForceUnlimitedRuntimeT("LimitForce", varFactory));
                    Add(nominalForceRamp = new TypeForceRampUnlimitedRuntimeT("NominalForceRamp", varFactory));
                    Add(limitForceRamp = new TypeForceRampUnlimitedRuntimeT("LimitForceRamp", varFactory));
                    // Only these two children get DefaultSaveData set explicitly here, after they
                    // are added; the others keep whatever their own constructors set.
                    recordNumber.DefaultSaveData = true;
                    status.DefaultSaveData = true;
                    // Fixed is set only after all fifteen children have been added.
                    Fixed = true;
                }

                /// <summary>
                /// The base constructor fills Members from source, but this object's private fields
                /// start as null by C# default; without SetFields every ILimitsT getter would
                /// return null.
                /// </summary>
                public LimitsT(LimitsT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Same rebinding as the public copy constructor, with beginInit and
                /// excludeExpressions passed through to the base.
                /// </summary>
                protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                #endregion

                #region Initialization

                /// <summary>
                /// Adds nothing to the base initialization; LimitsT needs no extra set-up once its
                /// children exist.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                #endregion

                /// <summary>
                /// Looks up each child by the name it was created with and casts it to its field
                /// type; if a child were renamed in the main constructor the lookup would miss, and
                /// a child of another type would make the cast throw InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    status = (LongVar)Members["Status"];
                    recordNumber = (IntVar)Members["RecordNumber"];
                    startPosition = (TypePositionUnlimitedRuntimeT)Members["StartPosition"];
                    startForce = (TypeForceUnlimitedRuntimeT)Members["StartForce"];
                    targetPosition = (TypePositionUnlimitedRuntimeT)Members["TargetPosition"];
                    nominalAcceleration = (TypeAccelerationUnlimitedRuntimeT)Members["NominalAcceleration"];
                    limitAcceleration = (TypeAccelerationUnlimitedRuntimeT)Members["LimitAcceleration"];
                    nominalDeceleration = (TypeAccelerationUnlimitedRuntimeT)Members["NominalDeceleration"];
                    limitDeceleration = (TypeAccelerationUnlimitedRuntimeT)Members["LimitDeceleration"];
                    nominalVelocity = (TypeVelocityUnlimitedRuntimeT)Members["NominalVelocity"];
                    limitVelocity = (TypeVelocityUnlimitedRuntimeT)Members["LimitVelocity"];
                    nominalForce = (TypeForceUnlimitedRuntimeT)Members["NominalForce"];
                    limitForce = (TypeForceUnlimitedRuntimeT)Members["LimitForce"];
                    nominalForceRamp = (TypeForceRampUnlimitedRuntimeT)Members["NominalForceRamp"];
                    limitForceRamp = (TypeForceRampUnlimitedRuntimeT)Members["LimitForceRamp"];
                }

                #region ILimitsT Members

                /// <summary>
                /// Each getter returns its stored field without checks; being explicit, they need
                /// an ILimitsT reference, for example ((ILimitsT)limits).Status.
                /// </summary>
                LongVar ILimitsT.Status
                {
                    get
                    {
                        return status;
                    }
                }

                IntVar ILimitsT.RecordNumber
                {
                    get
                    {
                        // Returns the same IntVar that was registered as RecordNumber, so a change
                        // made through it is seen through Members["RecordNumber"] as well.
                        return recordNumber;
                    }
                }

                TypePositionUnlimitedRuntimeT ILimitsT.StartPosition
                {
                    get
                    {
                        return startPosition;
                    }
                }

                TypeForceUnlimitedRuntimeT ILimitsT.StartForce
                {
                    get
                    {
                        return startForce;
                    }
                }

                TypePositionUnlimitedRuntimeT ILimitsT.TargetPosition
                {
                    get
                    {
                        return targetPosition;
                    }
                }

                TypeAccelerationUnlimitedRuntimeT ILimitsT.NominalAcceleration
                {
                    get
                    {
                        return nominalAcceleration;
                    }
                }

                TypeAccelerationUnlimitedRuntimeT ILimitsT.LimitAcceleration
                {
                    get
                    {
                        // Nominal and limit getters return different fields, so the two values of
                        // a pair are separate variable objects.
                        return limitAcceleration;
                    }
                }

                TypeAccelerationUnlimitedRuntimeT ILimitsT.NominalDeceleration
                {
                    get
                    {
                        return nominalDeceleration;
                    }
                }

                TypeAccelerationUnlimitedRuntimeT ILimitsT.LimitDeceleration
                {
                    get
                    {
                        return limitDeceleration;
                    }
                }

                TypeVelocityUnlimitedRuntimeT ILimitsT.NominalVelocity
                {
                    get
                    {
                        return nominalVelocity;
                    }
                }

                TypeVelocityUnlimitedRuntimeT ILimitsT.LimitVelocity
                {
                    get
                    {
                        return limitVelocity;
                    }
                }

                TypeForceUnlimitedRuntimeT ILimitsT.NominalForce
                {
                    get
                    {
                        return nominalForce;
                    }
                }

                TypeForceUnlimitedRuntimeT ILimitsT.LimitForce
                {
                    get
                    {
                        return limitForce;
                    }
                }

                TypeForceRampUnlimitedRuntimeT ILimitsT.NominalForceRamp
                {
                    get
                    {
                        return nominalForceRamp;
                    }
                }

                TypeForceRampUnlimitedRuntimeT ILimitsT.LimitForceRamp
                {
                    get
                    {
                        return limitForceRamp;
                    }
                }

                LimitsT ILimitsT.GetVar()
                {
                    // Returns this instance, letting a caller that holds only ILimitsT reach the
                    // LimitsT class itself.
                    return this;
                }

                #endregion
            }
        }

        public partial class CMAXT
            : GenBaseComplexVar
            , ICMAXT
        {
            #region member variables

            /// <summary>
            /// Child variables of CMAXT: the first two are a BoolVar and a StringVar, the rest are
            /// typed as their own variable classes; this projectIdentifier is a separate field from
            /// the ProjectIdentifier exposed by IDeviceT.
            /// </summary>
            BoolVar developerMode;
            StringVar projectIdentifier;
            ConfigurationT configuration;
            InfoT info;
            AxisArrayTypeT axis;
            DiagnosisT diagnosis;
            TypeVariableTableT variableTable;

            #endregion
        }
    }
}
