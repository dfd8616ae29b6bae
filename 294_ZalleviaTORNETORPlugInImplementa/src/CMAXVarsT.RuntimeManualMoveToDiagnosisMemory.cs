/*
 * Defines three runtime variable groups nested in the CMAX runtime tree: manual-move settings, a
 * block of device-support flags, and a diagnosis memory that holds a fixed three-entry
 * error-status array. Each group's public constructor creates its members by name, marks them for
 * saving, applies a few string defaults and then sets Fixed. The copy constructors let the base
 * copy the members, then re-read typed references from Members under the same names. Only
 * ManualMoveDataT does extra work in DoInit, where it attaches calculated expressions and range
 * validators that point at the current axis. Callers read members through explicit interface
 * properties, and GetVar returns the concrete object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.Design;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.Devices;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol; 


using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Attributes;
using Zallevia.EditorSDK.Attributes;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol.Data; 

using Zallevia.EditorSDK.Collections;
using Zallevia.EditorSDK.Events;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Collections;
using Zallevia.EditorSDK.Forms.Grid.GridWork;
using Zallevia.EditorSDK.Forms.Grid.GridControl;
using Zallevia.EditorSDK.Forms.Grid.GridWork.Data;
using Zallevia.EditorSDK.Forms.Grid.GridControl.PropertyGridEx;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
    {
        
        public partial class RuntimeT: GenBaseComplexVar, IRuntimeT
        {
            public partial class ManualMoveDataT : GenBaseComplexVar, IManualMoveDataT
            {
                /// <summary>
                /// Builds a fresh manual-move group with six members: two display values, two
                /// percentages, a position and a position step. The varFactory is passed only to
                /// the two position members, so the plain numeric variables need nothing from it.
                /// </summary>
                public ManualMoveDataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Marks the group itself for saving; the members below that should also be
                    // saved get their own DefaultSaveData flag.
                    DefaultSaveData = true;
                    Add(velocityDisplayValue = new DoubleVar("VelocityDisplayValue"));
                    Add(velocityPercentage = new IntVar("VelocityPercentage"));
                    Add(workpieceMassDisplayValue = new DoubleVar("WorkpieceMassDisplayValue"));
                    Add(workpieceMassPercentage = new IntVar("WorkpieceMassPercentage"));
                    // Position and PositionStep get no DefaultSaveData here, unlike the four
                    // numeric members, so whether they are saved is left to their own types.
                    Add(position = new TypePositionRuntimeT("Position", varFactory));
                    Add(positionStep = new TypePositionBaseRuntimeT("PositionStep", varFactory));
                    // Both display values and both percentages are flagged for saving, although
                    // the display values are later given calculated expressions in DoInit.
                    workpieceMassDisplayValue.DefaultSaveData = true;
                    velocityDisplayValue.DefaultSaveData = true;
                    workpieceMassPercentage.DefaultSaveData = true;
                    // Both percentages start at 100, the top of neither validator range, so with
                    // defaults the mass display value equals the axis auxiliary mass (100 * m /
                    // 100.0 = m).
                    workpieceMassPercentage.SetValue("100");
                    velocityPercentage.DefaultSaveData = true;
                    velocityPercentage.SetValue("100");
                    // Fixed is set last, after all six members are added, so the member set is
                    // complete before it is locked.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the member collection, and SetFields then
                /// re-binds the typed fields to the copied members, so the new object does not
                /// share the source's field references.
                /// </summary>
                public ManualMoveDataT(ManualMoveDataT source)
                    : base(source)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Variant used with explicit init and expression flags; the base decides what to
                /// do with beginInit and excludeExpressions, and the typed fields are re-bound the
                /// same way as in the public copy constructor.
                /// </summary>
                protected ManualMoveDataT(ManualMoveDataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Attaches the calculated values and validators once a CalculatorFactory is
                /// available. The base initialisation runs first, then each expression or validator
                /// is built with the same calcFactory. All axis references go through
                /// Runtime.ActualAxisIndex, except the position-step upper limit, which uses
                /// Runtime.OnlineAxisIndex.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // Mass display value is the percentage of the selected axis's auxiliary mass.
                    // Example: WorkpieceMassPercentage 50 and AuxiliaryMass 4.0 give 50 * 4.0 /
                    // 100.0 = 2.0; 150 gives 6.0.
                    this.workpieceMassDisplayValue.AddExpression("{WorkpieceMassPercentage} * {CMAX.Axis[Runtime.ActualAxisIndex].DirectData.PositionMode.AuxiliaryMass} /100.0", calcFactory);
                    // Velocity display value is delegated to the expression function
                    // PercentageDisplayValue, fed the percentage, the axis position-mode velocity
                    // and the axis application minimum velocity.
                    this.velocityDisplayValue.AddExpression("PercentageDisplayValue({VelocityPercentage}, {CMAX.Axis[Runtime.ActualAxisIndex].DirectData.PositionMode.Velocity}, {CMAX.Axis[Runtime.ActualAxisIndex].Limits.Application.Velocity.Minimum})", calcFactory);
                    // Mass percentage is bounded by two separate validators, 0 and 255 inclusive,
                    // that share one message key; a value such as 256 fails only the upper one.
                    this.workpieceMassPercentage.AddValidator(new Validator("{this} >= 0", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
                    this.workpieceMassPercentage.AddValidator(new Validator("{this} <= 255", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
                    // Position step must lie between 0 and the online axis's application maximum
                    // position, both bounds inclusive.
                    this.positionStep.AddValidator(new Validator("{this} >= 0", "LimitPositionStepMinMaxAbsolute", null, true, calcFactory));
                    this.positionStep.AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Position.Maximum}", "LimitPositionStepMinMaxAbsolute", null, true, calcFactory));
                    // Velocity percentage gets the same 0 to 255 inclusive limits and message key
                    // as the mass percentage.
                    this.velocityPercentage.AddValidator(new Validator("{this} >= 0", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
                    this.velocityPercentage.AddValidator(new Validator("{this} <= 255", "LimitNominalValue2MinMaxAbsolute", null, true, calcFactory));
                }

                /// <summary>
                /// Recovers typed references to the members after a copy. The string keys must
                /// match the names given to the Add calls in the public constructor, and each cast
                /// must match the type created there, or the cast fails with an
                /// InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    this.velocityDisplayValue = (Zallevia.EditorSDK.Data.DoubleVar)base.Members["VelocityDisplayValue"];
                    this.velocityPercentage = (Zallevia.EditorSDK.Data.IntVar)base.Members["VelocityPercentage"];
                    this.workpieceMassDisplayValue = (Zallevia.EditorSDK.Data.DoubleVar)base.Members["WorkpieceMassDisplayValue"];
                    this.workpieceMassPercentage = (Zallevia.EditorSDK.Data.IntVar)base.Members["WorkpieceMassPercentage"];
                    this.position = (TypePositionRuntimeT)base.Members["Position"];
                    this.positionStep = (TypePositionBaseRuntimeT)base.Members["PositionStep"];
                }

               /// <summary>
               /// Explicit interface implementation: this and the following properties are
               /// reachable only through IManualMoveDataT and return the member objects themselves,
               /// not their values.
               /// </summary>
               DoubleVar  IManualMoveDataT.VelocityDisplayValue
                {
                    get
                    {
                        return velocityDisplayValue;
                    }
                }

               IntVar IManualMoveDataT.VelocityPercentage
                {
                    get
                    {
                        return velocityPercentage;
                    }
                }

               DoubleVar IManualMoveDataT.WorkpieceMassDisplayValue
                {
                    get
                    {
                        return workpieceMassDisplayValue;
                    }
                }

               IntVar IManualMoveDataT.WorkpieceMassPercentage
                {
                    get
                    {
                        return workpieceMassPercentage;
                    }
                }

               TypePositionRuntimeT IManualMoveDataT.Position
                {
                    get
                    {
                        return position;
                    }
                }

               TypePositionBaseRuntimeT IManualMoveDataT.PositionStep
                {
                    get
                    {
                        return positionStep;
                    }
                }

                /// <summary>
                /// Returns the concrete object so code holding the interface can reach members the
                /// interface does not expose.
                /// </summary>
                ManualMoveDataT IManualMoveDataT.GetVar()
                {
                    return this;
                }
            }
            
            /// <summary>
            /// A flat group of device-support flags, seventeen BoolVars and one IntVar, with no
            /// expressions or validators of its own.
            /// </summary>
            public class DeviceSupportsT : GenBaseComplexVar, IDeviceSupportsT
            {
                /// <summary>
                /// Each field is a reference to a member registered under the matching name in the
                /// constructor, re-bound by SetFields after a copy.
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar cylinderDiameterDSMI63;
                private Zallevia.EditorSDK.Data.BoolVar cylinderDDPC;
                private Zallevia.EditorSDK.Data.BoolVar cylinderDDLI;
                private Zallevia.EditorSDK.Data.BoolVar deactivateStandstillControl;
                private Zallevia.EditorSDK.Data.BoolVar diagnosisOptionsFaultNumber58;
                private Zallevia.EditorSDK.Data.BoolVar diagnosisOptionsE50Configuration;
                private Zallevia.EditorSDK.Data.BoolVar fHPPSetpointsAndActualValuesExtension;
                private Zallevia.EditorSDK.Data.BoolVar fHPPSetpointsAndActualValuesEvlelix;
                private Zallevia.EditorSDK.Data.BoolVar liveBit;
                private Zallevia.EditorSDK.Data.BoolVar driveRecordsExtension;
                private Zallevia.EditorSDK.Data.BoolVar controllerVariantCode;
                private Zallevia.EditorSDK.Data.BoolVar homingWorkPieceMass;
                private Zallevia.EditorSDK.Data.BoolVar activateE55;
                private Zallevia.EditorSDK.Data.BoolVar dGCIOptions;
                private Zallevia.EditorSDK.Data.BoolVar languages;
                private Zallevia.EditorSDK.Data.BoolVar projectFirmwareVersion;
                private Zallevia.EditorSDK.Data.BoolVar errorWarning;
                /// <summary>
                /// The only non-boolean flag in this group.
                /// </summary>
                private Zallevia.EditorSDK.Data.IntVar maxTraceVersion;

                /// <summary>
                /// Creates all eighteen members, then flags every one of them for saving. Only the
                /// three cylinder flags are given an initial value; the rest keep whatever the
                /// variable types start with.
                /// </summary>
                public DeviceSupportsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(cylinderDiameterDSMI63 = new BoolVar("CylinderDiameterDSMI63"));
                    Add(cylinderDDPC = new BoolVar("CylinderDDPC"));
                    Add(cylinderDDLI = new BoolVar("CylinderDDLI"));
                    Add(deactivateStandstillControl = new BoolVar("DeactivateStandstillControl"));
                    Add(diagnosisOptionsFaultNumber58 = new BoolVar("DiagnosisOptionsFaultNumber58"));
                    Add(diagnosisOptionsE50Configuration = new BoolVar("DiagnosisOptionsE50Configuration"));
                    Add(fHPPSetpointsAndActualValuesExtension = new BoolVar("FHPPSetpointsAndActualValuesExtension"));
                    Add(fHPPSetpointsAndActualValuesEvlelix = new BoolVar("FHPPSetpointsAndActualValuesEvlelix"));
                    Add(liveBit = new BoolVar("LiveBit"));
                    Add(driveRecordsExtension = new BoolVar("DriveRecordsExtension"));
                    Add(controllerVariantCode = new BoolVar("ControllerVariantCode"));
                    Add(homingWorkPieceMass = new BoolVar("HomingWorkPieceMass"));
                    Add(activateE55 = new BoolVar("ActivateE55"));
                    Add(dGCIOptions = new BoolVar("DGCIOptions"));
                    Add(languages = new BoolVar("Languages"));
                    Add(projectFirmwareVersion = new BoolVar("ProjectFirmwareVersion"));
                    Add(errorWarning = new BoolVar("ErrorWarning"));
                    Add(maxTraceVersion = new IntVar("MaxTraceVersion"));
                    // The DefaultSaveData calls are not in the same order as the Add calls above;
                    // each of the eighteen members appears exactly once in this list.
                    diagnosisOptionsE50Configuration.DefaultSaveData = true;
                    projectFirmwareVersion.DefaultSaveData = true;
                    deactivateStandstillControl.DefaultSaveData = true;
                    activateE55.DefaultSaveData = true;
                    dGCIOptions.DefaultSaveData = true;
                    diagnosisOptionsFaultNumber58.DefaultSaveData = true;
                    cylinderDDPC.DefaultSaveData = true;
                    // CylinderDDPC, CylinderDDLI and CylinderDiameterDSMI63 are the only flags
                    // preset to true.
                    cylinderDDPC.SetValue("true");
                    controllerVariantCode.DefaultSaveData = true;
                    cylinderDDLI.DefaultSaveData = true;
                    cylinderDDLI.SetValue("true");
                    cylinderDiameterDSMI63.DefaultSaveData = true;
                    cylinderDiameterDSMI63.SetValue("true");
                    homingWorkPieceMass.DefaultSaveData = true;
                    fHPPSetpointsAndActualValuesExtension.DefaultSaveData = true;
                    driveRecordsExtension.DefaultSaveData = true;
                    languages.DefaultSaveData = true;
                    liveBit.DefaultSaveData = true;
                    errorWarning.DefaultSaveData = true;
                    maxTraceVersion.DefaultSaveData = true;
                    fHPPSetpointsAndActualValuesEvlelix.DefaultSaveData = true;
                    // Locks the member set once all eighteen members exist.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the members, and SetFields re-binds all
                /// eighteen typed fields to the copies.
                /// </summary>
                public DeviceSupportsT(DeviceSupportsT source)
                    : base(source)
                {
                    this.SetFields();
                }

                protected DeviceSupportsT(DeviceSupportsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Adds nothing beyond the base initialisation; this group has no calculated or
                /// validated members.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);                    
                }

                /// <summary>
                /// Keys and casts here must stay in step with the constructor: seventeen BoolVar
                /// lookups and one IntVar lookup.
                /// </summary>
                private void SetFields()
                {
                    this.cylinderDiameterDSMI63 = (Zallevia.EditorSDK.Data.BoolVar)base.Members["CylinderDiameterDSMI63"];
                    this.cylinderDDPC = (Zallevia.EditorSDK.Data.BoolVar)base.Members["CylinderDDPC"];
                    this.cylinderDDLI = (Zallevia.EditorSDK.Data.BoolVar)base.Members["CylinderDDLI"];
                    this.deactivateStandstillControl = (Zallevia.EditorSDK.Data.BoolVar)base.Members["DeactivateStandstillControl"];
                    this.diagnosisOptionsFaultNumber58 = (Zallevia.EditorSDK.Data.BoolVar)base.Members["DiagnosisOptionsFaultNumber58"];
                    this.diagnosisOptionsE50Configuration = (Zallevia.EditorSDK.Data.BoolVar)base.Members["DiagnosisOptionsE50Configuration"];
                    this.fHPPSetpointsAndActualValuesExtension = (Zallevia.EditorSDK.Data.BoolVar)base.Members["FHPPSetpointsAndActualValuesExtension"];
                    this.fHPPSetpointsAndActualValuesEvlelix = (Zallevia.EditorSDK.Data.BoolVar)base.Members["FHPPSetpointsAndActualValuesEvlelix"];
                    this.liveBit = (Zallevia.EditorSDK.Data.BoolVar)base.Members["LiveBit"];
                    this.driveRecordsExtension = (Zallevia.EditorSDK.Data.BoolVar)base.Members["DriveRecordsExtension"];
                    this.controllerVariantCode = (Zallevia.EditorSDK.Data.BoolVar)base.Members["ControllerVariantCode"];
                    this.homingWorkPieceMass = (Zallevia.EditorSDK.Data.BoolVar)base.Members["HomingWorkPieceMass"];
                    this.activateE55 = (Zallevia.EditorSDK.Data.BoolVar)base.Members["ActivateE55"];
                    this.dGCIOptions = (Zallevia.EditorSDK.Data.BoolVar)base.Members["DGCIOptions"];
                    this.languages = (Zallevia.EditorSDK.Data.BoolVar)base.Members["Languages"];
                    this.projectFirmwareVersion = (Zallevia.EditorSDK.Data.BoolVar)base.Members["ProjectFirmwareVersion"];
                    this.errorWarning = (Zallevia.EditorSDK.Data.BoolVar)base.Members["ErrorWarning"];
                    this.maxTraceVersion = (Zallevia.EditorSDK.Data.IntVar)base.Members["MaxTraceVersion"];
                }

               /// <summary>
               /// Read-only explicit accessors follow, one per member, each returning the stored
               /// reference.
               /// </summary>
               BoolVar IDeviceSupportsT.CylinderDiameterDSMI63
                {
                    get
                    {
                        return cylinderDiameterDSMI63;
                    }
                }

               BoolVar IDeviceSupportsT.CylinderDDPC
                {
                    get
                    {
                        return cylinderDDPC;
                    }
                }

               BoolVar IDeviceSupportsT.CylinderDDLI
                {
                    get
                    {
                        return cylinderDDLI;
                    }
                }

               BoolVar IDeviceSupportsT.DeactivateStandstillControl
                {
                    get
                    {
                        return deactivateStandstillControl;
                    }
                }

               BoolVar IDeviceSupportsT.DiagnosisOptionsFaultNumber58
                {
                    get
                    {
                        return diagnosisOptionsFaultNumber58;
                    }
                }

               BoolVar IDeviceSupportsT.DiagnosisOptionsE50Configuration
                {
                    get
                    {
                        return diagnosisOptionsE50Configuration;
                    }
                }

               BoolVar IDeviceSupportsT.FHPPSetpointsAndActualValuesExtension
                {
                    get
                    {
                        return fHPPSetpointsAndActualValuesExtension;
                    }
                }

               BoolVar IDeviceSupportsT.FHPPSetpointsAndActualValuesEvlelix
                {
                    get
                    {
                        return fHPPSetpointsAndActualValuesEvlelix;
                    }
                }

               BoolVar IDeviceSupportsT.LiveBit
                {
                    get
                    {
                        return liveBit;
                    }
                }

               BoolVar IDeviceSupportsT.DriveRecordsExtension
                {
                    get
                    {
                        return driveRecordsExtension;
                    }
                }

               BoolVar IDeviceSupportsT.ControllerVariantCode
                {
                    get
                    {
                        return controllerVariantCode;
                    }
                }

               BoolVar IDeviceSupportsT.HomingWorkPieceMass
                {
                    get
                    {
                        return homingWorkPieceMass;
                    }
                }

               BoolVar IDeviceSupportsT.ActivateE55
                {
                    get
                    {
                        return activateE55;
                    }
                }

               BoolVar IDeviceSupportsT.DGCIOptions
                {
                    get
                    {
                        return dGCIOptions;
                    }
                }

               BoolVar IDeviceSupportsT.Languages
                {
                    get
                    {
                        return languages;
                    }
                }

               BoolVar IDeviceSupportsT.ProjectFirmwareVersion
                {
                    get
                    {
                        return projectFirmwareVersion;
                    }
                }

               BoolVar IDeviceSupportsT.ErrorWarning
                {
                    get
                    {
                        return errorWarning;
                    }
                }

               IntVar IDeviceSupportsT.MaxTraceVersion
                {
                    get
                    {
                        return maxTraceVersion;
                    }
                }

                /// <summary>
                /// Gives interface callers the concrete DeviceSupportsT.
                /// </summary>
                DeviceSupportsT IDeviceSupportsT.GetVar()
                {
                    return this;
                }
            }
            
            public partial class DiagnosisMemoryT : GenBaseComplexVar, IDiagnosisMemoryT
            {
                /// <summary>
                /// Five counters and settings, then three composite members: the active messages
                /// table and the error and warning status arrays.
                /// </summary>
                private Zallevia.EditorSDK.Data.IntVar numberOfErrorsToRead;
                private Zallevia.EditorSDK.Data.IntVar numberOfErrors;
                private Zallevia.EditorSDK.Data.IntVar numberOfNewErrors;
                private Zallevia.EditorSDK.Data.IntVar numberOfActiveMessages;
                private Zallevia.EditorSDK.Data.IntVar timestampResolution;
                private TypeActiveDiagnosisListT activeMessagesTable;
                private DiagnosisErrorStatusT diagnosisErrorStatus;
                private DiagnosisWarningStatusT diagnosisWarningStatus;

                /// <summary>
                /// Builds the diagnosis memory. The varFactory goes only to the three composite
                /// members, and TimestampResolution starts at 1.
                /// </summary>
                public DiagnosisMemoryT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(numberOfErrorsToRead = new IntVar("NumberOfErrorsToRead"));
                    Add(numberOfErrors = new IntVar("NumberOfErrors"));
                    Add(numberOfNewErrors = new IntVar("NumberOfNewErrors"));
                    Add(numberOfActiveMessages = new IntVar("NumberOfActiveMessages"));
                    Add(timestampResolution = new IntVar("TimestampResolution"));
                    Add(activeMessagesTable = new TypeActiveDiagnosisListT("ActiveMessagesTable", varFactory));
                    Add(diagnosisErrorStatus = new DiagnosisErrorStatusT("DiagnosisErrorStatus", varFactory));
                    Add(diagnosisWarningStatus = new DiagnosisWarningStatusT("DiagnosisWarningStatus", varFactory));
                    // Only the five IntVars are flagged here; DiagnosisErrorStatusT sets
                    // DefaultSaveData on itself in its own constructor.
                    numberOfErrorsToRead.DefaultSaveData = true;
                    timestampResolution.DefaultSaveData = true;
                    // TimestampResolution is the only member given an explicit start value in this
                    // group.
                    timestampResolution.SetValue("1");
                    numberOfActiveMessages.DefaultSaveData = true;
                    numberOfNewErrors.DefaultSaveData = true;
                    numberOfErrors.DefaultSaveData = true;
                    // Locks the group after all eight members are added.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the members, then the eight typed fields are
                /// re-bound by name.
                /// </summary>
                public DiagnosisMemoryT(DiagnosisMemoryT source)
                    : base(source)
                {
                    this.SetFields();
                }

                protected DiagnosisMemoryT(DiagnosisMemoryT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Nothing is added to the base initialisation here.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);       
                }

                /// <summary>
                /// Keys must match the names used in the constructor's Add calls; the three
                /// composite members are cast to their nested or list types.
                /// </summary>
                private void SetFields()
                {
                    this.numberOfErrorsToRead = (Zallevia.EditorSDK.Data.IntVar)base.Members["NumberOfErrorsToRead"];
                    this.numberOfErrors = (Zallevia.EditorSDK.Data.IntVar)base.Members["NumberOfErrors"];
                    this.numberOfNewErrors = (Zallevia.EditorSDK.Data.IntVar)base.Members["NumberOfNewErrors"];
                    this.numberOfActiveMessages = (Zallevia.EditorSDK.Data.IntVar)base.Members["NumberOfActiveMessages"];
                    this.timestampResolution = (Zallevia.EditorSDK.Data.IntVar)base.Members["TimestampResolution"];
                    this.activeMessagesTable = (TypeActiveDiagnosisListT)base.Members["ActiveMessagesTable"];
                    this.diagnosisErrorStatus = (DiagnosisErrorStatusT)base.Members["DiagnosisErrorStatus"];
                    this.diagnosisWarningStatus = (DiagnosisWarningStatusT)base.Members["DiagnosisWarningStatus"];
                }

               IntVar IDiagnosisMemoryT.NumberOfErrorsToRead
                {
                    get
                    {
                        return numberOfErrorsToRead;
                    }
                }
 
               IntVar IDiagnosisMemoryT.NumberOfErrors
                {
                    get
                    {
                        return numberOfErrors;
                    }
                }

               IntVar IDiagnosisMemoryT.NumberOfNewErrors
                {
                    get
                    {
                        return numberOfNewErrors;
                    }
                }

               IntVar IDiagnosisMemoryT.NumberOfActiveMessages
                {
                    get
                    {
                        return numberOfActiveMessages;
                    }
                }

               IntVar IDiagnosisMemoryT.TimestampResolution
                {
                    get
                    {
                        return timestampResolution;
                    }
                }

               /// <summary>
               /// The table and status properties return interface types, so callers do not see the
               /// concrete classes.
               /// </summary>
               ITypeActiveDiagnosisListT IDiagnosisMemoryT.ActiveMessagesTable
                {
                    get
                    {
                        return activeMessagesTable;
                    }
                }

               IDiagnosisErrorStatusT IDiagnosisMemoryT.DiagnosisErrorStatus
                {
                    get
                    {
                        return diagnosisErrorStatus;
                    }
                }

               IDiagnosisWarningStatusT IDiagnosisMemoryT.DiagnosisWarningStatus
                {
                    get
                    {
                        return diagnosisWarningStatus;
                    }
                }

                /// <summary>
                /// Gives interface callers the concrete DiagnosisMemoryT.
                /// </summary>
                DiagnosisMemoryT IDiagnosisMemoryT.GetVar()
                {
                    return this;
                }

                /// <summary>
                /// An array variable of TypeDiagnosisStatusT entries that starts with three items.
                /// It keeps no typed fields: entries are reached through Members by index, so the
                /// copy constructors need no re-binding step.
                /// </summary>
                public class DiagnosisErrorStatusT : GenBaseArrayVar, IDiagnosisErrorStatusT, System.Collections.IEnumerable
                {
                    /// <summary>
                    /// The base receives a template entry named Item. BeginInit is then called on
                    /// that template, and Item0 to Item2 are appended as separate instances, so a
                    /// new array always starts with Count 3.
                    /// </summary>
                    public DiagnosisErrorStatusT(string name, VariantFactory varFactory) : base(name, new TypeDiagnosisStatusT("Item", varFactory)) {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        Add(new TypeDiagnosisStatusT("Item0", varFactory));
                        Add(new TypeDiagnosisStatusT("Item1", varFactory));
                        Add(new TypeDiagnosisStatusT("Item2", varFactory));
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the entries, and no fields need restoring
                    /// because this class keeps none.
                    /// </summary>
                    public DiagnosisErrorStatusT(DiagnosisErrorStatusT source) : base(source) {
                    }

                    /// <summary>
                    /// Protected copy variant; beginInit and excludeExpressions are simply passed
                    /// on to the base.
                    /// </summary>
                    protected DiagnosisErrorStatusT(DiagnosisErrorStatusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                    }

                    /// <summary>
                    /// Index lookup casts Members[i] to ITypeDiagnosisStatusT. Valid indexes run
                    /// from 0 to GetCount() - 1, 0 to 2 for a fresh array; the base indexer decides
                    /// what happens outside that range.
                    /// </summary>
                    ITypeDiagnosisStatusT IDiagnosisErrorStatusT.this[int i]
                    {
                        get
                        {
                            return (ITypeDiagnosisStatusT)Members[i];
                        }
                    }

                    /// <summary>
                    /// Reports the base Count, which includes only the added entries and not the
                    /// template.
                    /// </summary>
                    int IDiagnosisErrorStatusT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Gives interface callers the concrete DiagnosisErrorStatusT.
                    /// </summary>
                    DiagnosisErrorStatusT IDiagnosisErrorStatusT.GetVar()
                    {
                        return this;
                    }
                }
            }
        }
    }
}
