/*
 * Builds the editor data model for one position table record as a composite variable whose named
 * child variables the main constructor creates, registers with Add, and then gives save defaults
 * and initial values. The copy constructors let the base class copy the members from a source
 * record and then call SetFields, which re-binds every typed field by looking the child up by the
 * same name used at registration. DoInit runs the base initialization and then attaches the
 * MassInfo expression and the validators on Number and StepCondition, which depend on the record's
 * own values and on runtime firmware flags. Explicit interface properties hand out each child
 * through ITypePositionTableItemT, and the nested SetPointT and VelocityT types follow the same
 * create, copy and re-bind pattern for their own children.
 */
using System.Security.Cryptography;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Definition;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
    #region Position table item T 

    public partial class CMAXVarsT {
        /// <summary>
        /// class for position table item with new id
        /// </summary>
        public partial class TypePositionTableItemT : GenBaseComplexVar, ITypePositionTableItemT {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name">variable name</param>
            /// <param name="varFactory">variable factory</param>
            public TypePositionTableItemT(string name, VariantFactory varFactory) : base(name) {
                //default save
                DefaultSaveData = true;

                // Each child is created, stored in its typed field and registered under a string
                // name in one expression, so field and member start out as the same object.
                // SetFields finds the members again by these exact strings, so the two lists must
                // be kept in step whenever a member is added, renamed or retyped.
                this.Add(number = new IntVar("Number"));
                this.Add(active = new BoolVar("Active"));
                this.Add(comment = new StringVar("Comment"));
                // Composite child types receive the variable factory so they can build their own
                // members, while the plain IntVar, BoolVar, StringVar and LongVar children are
                // built from a name alone.
                this.Add(controlType = new TypeControlTypeT("ControlType", varFactory));
                this.Add(driveProfile = new TypeDriveProfileT("DriveProfile", varFactory));
                this.Add(reference = new TypeReferenceT("Reference", varFactory));
                // SetPoint, Velocity, Tolerance and Preselection use types nested in
                // TypePositionTableItemT, and their interfaces are what the matching properties
                // below return.
                this.Add(setPoint = new TypePositionTableItemT.SetPointT("SetPoint", varFactory));
                this.Add(velocity = new TypePositionTableItemT.VelocityT("Velocity", varFactory));
                // AuxiliaryMass is one of the inputs named in the MassInfo expression that DoInit
                // attaches, so its member name must stay "AuxiliaryMass" for that expression to
                // resolve.
                this.Add(auxiliaryMass = new TypeMassBaseT("AuxiliaryMass", varFactory));
                this.Add(massInfo = new TypeMassInfoT("MassInfo", varFactory));
                // Acceleration and Deceleration share TypeAccelerationBaseT and differ only by
                // their member names, which is also how SetFields tells them apart.
                this.Add(acceleration = new TypeAccelerationBaseT("Acceleration", varFactory));
                this.Add(deceleration = new TypeAccelerationBaseT("Deceleration", varFactory));
                this.Add(forceRamp = new TypeForceRampBaseT("ForceRamp", varFactory));
                this.Add(qualityClass = new TypeQualityClassT("QualityClass", varFactory));
                this.Add(tolerance = new TypePositionTableItemT.ToleranceT("Tolerance", varFactory));
                // VelocityMonitoring and PositionMonitoring are both switched on further down in
                // this constructor, unlike ConditionLocked, which gets no initial value here.
                this.Add(velocityMonitoring = new BoolVar("VelocityMonitoring"));
                this.Add(positionMonitoring = new BoolVar("PositionMonitoring"));
                this.Add(conditionLocked = new BoolVar("ConditionLocked"));
                // StepCondition receives three validators in DoInit that limit a non-zero value to
                // records whose Number is below a threshold.
                this.Add(stepCondition = new TypeStepConditionT("StepCondition", varFactory));
                this.Add(preselection = new TypePositionTableItemT.PreselectionT("Preselection", varFactory));
                // PNU401 and PNU402 are IntVar while the other PNU members are LongVar, and PNU403
                // is registered last. The casts in SetFields have to use these same types.
                this.Add(pNU401 = new IntVar("PNU401"));
                this.Add(pNU402 = new IntVar("PNU402"));
                this.Add(pNU406 = new LongVar("PNU406"));
                this.Add(pNU407 = new LongVar("PNU407"));
                this.Add(pNU408 = new LongVar("PNU408"));
                this.Add(pNU410 = new LongVar("PNU410"));
                this.Add(pNU412 = new LongVar("PNU412"));
                this.Add(pNU403 = new LongVar("PNU403"));
                this.Add(displayEnable = new BoolVar("DisplayEnable"));
                // Initialized is read by the Number validator and by the conditions of all
                // StepCondition validators, so until it is true those range rules do not reject a
                // record.
                this.Add(initialized = new BoolVar("Initialized"));
                // Changed and Moved are set to SaveModes.Never below, so unlike the neighbouring
                // flags they do not keep a stored value.
                this.Add(changed = new BoolVar("Changed"));
                this.Add(moved = new BoolVar("Moved"));
                this.Add(positionMode = new BoolVar("PositionMode"));
                this.Add(isDefaultVelocity = new BoolVar("IsDefaultVelocity"));
                this.Add(isDefaultPositionVelocity = new BoolVar("IsDefaultPositionVelocity"));
                this.Add(isDefaultForceVelocity = new BoolVar("IsDefaultForceVelocity"));
                this.Add(isDefaultAcceleration = new BoolVar("IsDefaultAcceleration"));
                this.Add(isDefaultDeceleration = new BoolVar("IsDefaultDeceleration"));
                this.Add(isDefaultMass = new BoolVar("IsDefaultMass"));
                this.Add(isDefaultTolerance = new BoolVar("IsDefaultTolerance"));
                this.Add(isDefaultPositionTolerance = new BoolVar("IsDefaultPositionTolerance"));
                this.Add(isDefaultForceTolerance = new BoolVar("IsDefaultForceTolerance"));
                this.Add(isDefaultForceRamp = new BoolVar("IsDefaultForceRamp"));

                #region initialize values

                // Thirteen flags start as true in this block: the eleven IsDefault flags,
                // VelocityMonitoring and PositionMonitoring. Each one gets DefaultSaveData before
                // its value is set as the text "true". Flags not set here keep the starting value
                // of a new BoolVar.
                this.isDefaultMass.DefaultSaveData = true;
                this.isDefaultMass.SetValue("true");

                this.isDefaultVelocity.DefaultSaveData = true;
                this.isDefaultVelocity.SetValue("true");

                this.velocityMonitoring.DefaultSaveData = true;
                this.velocityMonitoring.SetValue("true");

                this.isDefaultTolerance.DefaultSaveData = true;
                this.isDefaultTolerance.SetValue("true");

                this.isDefaultForceVelocity.DefaultSaveData = true;
                this.isDefaultForceVelocity.SetValue("true");

                this.isDefaultForceRamp.DefaultSaveData = true;
                this.isDefaultForceRamp.SetValue("true");

                // ConditionLocked takes part in default saving like the other flags but is not
                // given a value, so a new record starts with the BoolVar default.
                this.conditionLocked.DefaultSaveData = true;

                // MassInfo is the only composite child whose save mode is changed in this
                // constructor.
                this.massInfo.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;

                // PNU401, PNU402 and PNU403 are the only PNU members set to SaveModes.Format;
                // PNU406, PNU407, PNU408, PNU410 and PNU412 only get DefaultSaveData.
                this.pNU402.DefaultSaveData = true;
                this.pNU402.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Format;

                // PositionMode starts true, as the position-related defaults
                // (IsDefaultPositionVelocity, IsDefaultPositionTolerance) do further down.
                this.positionMode.DefaultSaveData = true;
                this.positionMode.SetValue("true");

                // Number and Initialized are both saved by default; the validators in DoInit
                // compare Number against 64 and 128 only once Initialized is true.
                this.number.DefaultSaveData = true;

                this.initialized.DefaultSaveData = true;

                this.isDefaultPositionTolerance.DefaultSaveData = true;
                this.isDefaultPositionTolerance.SetValue("true");

                this.comment.DefaultSaveData = true;

                this.pNU401.DefaultSaveData = true;
                this.pNU401.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Format;

                this.isDefaultAcceleration.DefaultSaveData = true;
                this.isDefaultAcceleration.SetValue("true");

                this.active.DefaultSaveData = true;

                this.pNU410.DefaultSaveData = true;

                this.isDefaultPositionVelocity.DefaultSaveData = true;
                this.isDefaultPositionVelocity.SetValue("true");

                this.pNU408.DefaultSaveData = true;

                this.displayEnable.DefaultSaveData = true;

                this.pNU403.DefaultSaveData = true;
                this.pNU403.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Format;

                this.pNU412.DefaultSaveData = true;

                this.pNU406.DefaultSaveData = true;

                // Moved uses SaveModes.Never, the same mode as MassInfo and Changed, after
                // DefaultSaveData has been set like on every other flag.
                this.moved.DefaultSaveData = true;
                this.moved.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;

                this.positionMonitoring.DefaultSaveData = true;
                this.positionMonitoring.SetValue("true");

                this.isDefaultDeceleration.DefaultSaveData = true;
                this.isDefaultDeceleration.SetValue("true");

                this.pNU407.DefaultSaveData = true;

                this.isDefaultForceTolerance.DefaultSaveData = true;
                this.isDefaultForceTolerance.SetValue("true");

                this.changed.DefaultSaveData = true;
                this.changed.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                #endregion initialize values
                // Fixed is set only after every member has been added and initialized; SetPointT
                // and VelocityT also set it as the last step of their constructors.
                Fixed = true;
            }

            /// <summary>
            /// copy constructor
            /// </summary>
            /// <param name="source"></param>
            public TypePositionTableItemT(TypePositionTableItemT source): base(source){
                // The main constructor's defaults are not reapplied on this path; the values come
                // from the base copy of source. SetFields then points the typed fields, and the
                // interface properties that return them, at the members of this new instance, not
                // at those of source.
                SetFields();
            }

            /// <summary>
            /// internal copy constructor
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit"></param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionTableItemT(TypePositionTableItemT source, bool beginInit, bool excludeExpressions) : 
                base(source, beginInit, excludeExpressions) {
                // beginInit and excludeExpressions are only passed on to the base copy; this class
                // does not read them, and it re-binds its fields exactly as the public copy
                // constructor does.
                SetFields();
            }

            /// <summary>
            /// do init method for initialization of internal values, expression used for 
            /// parameter dependency and validators
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
                // The base initialization runs first, then this record adds the MassInfo
                // expression and its validators on top of whatever the base has set up.
                base.DoInit(calcFactory);

                // MassInfo is recomputed from the axis settings of this record's axis, its own
                // AuxiliaryMass and IsDefaultMass; the supply pressure is taken from the same
                // axis through GetAxisIndex(this), like the other axis settings.
                // Because it is always derived, it is never saved (see its SaveMode in the
                // constructor).
                this.massInfo.AddExpression("GetMassInfoDefault({CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece}, {AuxiliaryMass}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}, {IsDefaultMass})", calcFactory);
                // Number passes when the device supports the drive records extension, or the
                // record is not initialized, or Number is at most 64; failing gives
                // "NotSupportedByFirmwareVersion". Example: Number 70, Initialized true, no
                // extension gives false | (false | false), so the check fails. The third
                // expression is {Runtime.CheckFirmwareCompatibility}.
                this.number.AddValidator(new Zallevia.EditorSDK.Data.Validator("{Runtime.DeviceSupports.DriveRecordsExtension} | (!{Initialized} | {Number} <= 64)", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                // The third expressions of these three validators split initialized records into
                // three disjoint cases: compatibility checking off (this line), checking on with
                // the extension, and checking on without it. In every case StepCondition must be 0
                // or Number must be below the limit for that case.
                this.stepCondition.AddValidator(new Zallevia.EditorSDK.Data.Validator("({Number} < 128) | {this} == 0", "InvalidSelection", "({Initialized} &  !{Runtime.CheckFirmwareCompatibility})", true, calcFactory));
                // With firmware checking on and the extension supported, the limit is 128, as when
                // checking is off. Example: Number 100 gives 100 < 128, so any StepCondition value
                // passes.
                this.stepCondition.AddValidator(new Zallevia.EditorSDK.Data.Validator("({Number} < 128) | {this} == 0", "InvalidSelection", "({Initialized} &  {Runtime.CheckFirmwareCompatibility} & {Runtime.DeviceSupports.DriveRecordsExtension})", true, calcFactory));
                // Without the extension the limit drops to 64 and the comparison is strict.
                // Example: Number 64 passes the Number validator (64 <= 64) but fails here unless
                // StepCondition is 0, since 64 < 64 is false.
                this.stepCondition.AddValidator(new Zallevia.EditorSDK.Data.Validator("({Number} < 64) | {this} == 0", "InvalidSelection", "({Initialized} &  {Runtime.CheckFirmwareCompatibility} & !{Runtime.DeviceSupports.DriveRecordsExtension})", true, calcFactory));
            }

            /// <summary>
            /// set the corrsponding members of the class
            /// </summary>
            private void SetFields () {
                // Each cast must name the type that the constructor created for that member name;
                // a wrong type throws InvalidCastException while a copy is being built. The order
                // here does not matter, since each field is looked up by name on its own.
                number = (IntVar)Members["Number"]; 
                active = (BoolVar)Members["Active"]; 
                comment = (StringVar)Members["Comment"]; 
                controlType = (TypeControlTypeT)Members["ControlType"]; 
                driveProfile = (TypeDriveProfileT)Members["DriveProfile"]; 
                reference = (TypeReferenceT)Members["Reference"]; 
                setPoint = (TypePositionTableItemT.SetPointT)Members["SetPoint"]; 
                velocity = (TypePositionTableItemT.VelocityT)Members["Velocity"]; 
                auxiliaryMass = (TypeMassBaseT)Members["AuxiliaryMass"]; 
                massInfo = (TypeMassInfoT)Members["MassInfo"]; 
                acceleration = (TypeAccelerationBaseT)Members["Acceleration"]; 
                deceleration = (TypeAccelerationBaseT)Members["Deceleration"]; 
                forceRamp = (TypeForceRampBaseT)Members["ForceRamp"]; 
                qualityClass = (TypeQualityClassT)Members["QualityClass"]; 
                tolerance = (TypePositionTableItemT.ToleranceT)Members["Tolerance"]; 
                velocityMonitoring = (BoolVar)Members["VelocityMonitoring"]; 
                positionMonitoring = (BoolVar)Members["PositionMonitoring"]; 
                conditionLocked = (BoolVar)Members["ConditionLocked"]; 
                stepCondition = (TypeStepConditionT)Members["StepCondition"]; 
                preselection = (TypePositionTableItemT.PreselectionT)Members["Preselection"]; 
                pNU401 = (IntVar)Members["PNU401"]; 
                pNU402 = (IntVar)Members["PNU402"]; 
                pNU406 = (LongVar)Members["PNU406"]; 
                pNU407 = (LongVar)Members["PNU407"]; 
                pNU408 = (LongVar)Members["PNU408"]; 
                pNU410 = (LongVar)Members["PNU410"]; 
                pNU412 = (LongVar)Members["PNU412"]; 
                pNU403 = (LongVar)Members["PNU403"]; 
                displayEnable = (BoolVar)Members["DisplayEnable"]; 
                initialized = (BoolVar)Members["Initialized"]; 
                changed = (BoolVar)Members["Changed"]; 
                moved = (BoolVar)Members["Moved"]; 
                positionMode = (BoolVar)Members["PositionMode"]; 
                isDefaultVelocity = (BoolVar)Members["IsDefaultVelocity"]; 
                isDefaultPositionVelocity = (BoolVar)Members["IsDefaultPositionVelocity"]; 
                isDefaultForceVelocity = (BoolVar)Members["IsDefaultForceVelocity"]; 
                isDefaultAcceleration = (BoolVar)Members["IsDefaultAcceleration"]; 
                isDefaultDeceleration = (BoolVar)Members["IsDefaultDeceleration"]; 
                isDefaultMass = (BoolVar)Members["IsDefaultMass"]; 
                isDefaultTolerance = (BoolVar)Members["IsDefaultTolerance"]; 
                isDefaultPositionTolerance = (BoolVar)Members["IsDefaultPositionTolerance"]; 
                isDefaultForceTolerance = (BoolVar)Members["IsDefaultForceTolerance"]; 
                isDefaultForceRamp = (BoolVar)Members["IsDefaultForceRamp"]; 
            }

            #region ITypePositionTableItemT Members

            /// <summary>
            /// Holds access to Number variable
            /// </summary>
            IntVar ITypePositionTableItemT.Number { 
                // All these properties are explicit interface implementations, so they can be
                // reached only through an ITypePositionTableItemT reference and not on a
                // TypePositionTableItemT variable. Each returns the field bound by the constructor
                // or by SetFields.
                get { 
                    return number;
                }
            }

            /// <summary>
            /// Holds access to Active variable
            /// </summary>
            BoolVar ITypePositionTableItemT.Active { 
                get { 
                    return active;
                }
            }

            /// <summary>
            /// Holds access to Comment variable
            /// </summary>
            StringVar ITypePositionTableItemT.Comment { 
                get { 
                    return comment;
                }
            }

            /// <summary>
            /// Holds access to ControlType variable
            /// </summary>
            TypeControlTypeT ITypePositionTableItemT.ControlType { 
                get { 
                    return controlType;
                }
            }

            /// <summary>
            /// Holds access to DriveProfile variable
            /// </summary>
            TypeDriveProfileT ITypePositionTableItemT.DriveProfile { 
                get { 
                    return driveProfile;
                }
            }

            /// <summary>
            /// Holds access to Reference variable
            /// </summary>
            TypeReferenceT ITypePositionTableItemT.Reference { 
                get { 
                    return reference;
                }
            }

            /// <summary>
            /// Holds access to SetPoint variable
            /// </summary>
            TypePositionTableItemT.ISetPointT ITypePositionTableItemT.SetPoint { 
                // SetPoint, Velocity, Tolerance and Preselection are handed out as their nested
                // interfaces, so callers go through those interfaces' members and GetVar to reach
                // the concrete object.
                get { 
                    return setPoint;
                }
            }

            /// <summary>
            /// Holds access to Velocity variable
            /// </summary>
            TypePositionTableItemT.IVelocityT ITypePositionTableItemT.Velocity { 
                get { 
                    return velocity;
                }
            }

            /// <summary>
            /// Holds access to AuxiliaryMass variable
            /// </summary>
            TypeMassBaseT ITypePositionTableItemT.AuxiliaryMass { 
                get { 
                    return auxiliaryMass;
                }
            }

            /// <summary>
            /// Holds access to MassInfo variable
            /// </summary>
            TypeMassInfoT ITypePositionTableItemT.MassInfo { 
                // MassInfo is handed out like the other children, but its value comes from the
                // expression attached in DoInit.
                get { 
                    return massInfo;
                }
            }

            /// <summary>
            /// Holds access to Acceleration variable
            /// </summary>
            TypeAccelerationBaseT ITypePositionTableItemT.Acceleration { 
                get { 
                    return acceleration;
                }
            }

            /// <summary>
            /// Holds access to Deceleration variable
            /// </summary>
            TypeAccelerationBaseT ITypePositionTableItemT.Deceleration { 
                get { 
                    return deceleration;
                }
            }

            /// <summary>
            /// Holds access to ForceRamp variable
            /// </summary>
            TypeForceRampBaseT ITypePositionTableItemT.ForceRamp { 
                get { 
                    return forceRamp;
                }
            }

            /// <summary>
            /// Holds access to QualityClass variable
            /// </summary>
            TypeQualityClassT ITypePositionTableItemT.QualityClass { 
                get { 
                    return qualityClass;
                }
            }

            /// <summary>
            /// Holds access to Tolerance variable
            /// </summary>
            TypePositionTableItemT.IToleranceT ITypePositionTableItemT.Tolerance { 
                get { 
                    return tolerance;
                }
            }

            /// <summary>
            /// Holds access to VelocityMonitoring variable
            /// </summary>
            BoolVar ITypePositionTableItemT.VelocityMonitoring { 
                get { 
                    return velocityMonitoring;
                }
            }

            /// <summary>
            /// Holds access to PositionMonitoring variable
            /// </summary>
            BoolVar ITypePositionTableItemT.PositionMonitoring { 
                get { 
                    return positionMonitoring;
                }
            }

            /// <summary>
            /// Holds access to ConditionLocked variable
            /// </summary>
            BoolVar ITypePositionTableItemT.ConditionLocked { 
                get { 
                    return conditionLocked;
                }
            }

            /// <summary>
            /// Holds access to StepCondition variable
            /// </summary>
            TypeStepConditionT ITypePositionTableItemT.StepCondition { 
                get { 
                    return stepCondition;
                }
            }

            /// <summary>
            /// Holds access to Preselection variable
            /// </summary>
            TypePositionTableItemT.IPreselectionT ITypePositionTableItemT.Preselection { 
                get { 
                    return preselection;
                }
            }

            /// <summary>
            /// Holds access to PNU401 variable
            /// </summary>
            IntVar ITypePositionTableItemT.PNU401 { 
                get { 
                    return pNU401;
                }
            }

            /// <summary>
            /// Holds access to PNU402 variable
            /// </summary>
            IntVar ITypePositionTableItemT.PNU402 { 
                get { 
                    return pNU402;
                }
            }

            /// <summary>
            /// Holds access to PNU406 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU406 { 
                get { 
                    return pNU406;
                }
            }

            /// <summary>
            /// Holds access to PNU407 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU407 { 
                get { 
                    return pNU407;
                }
            }

            /// <summary>
            /// Holds access to PNU408 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU408 { 
                get { 
                    return pNU408;
                }
            }

            /// <summary>
            /// Holds access to PNU410 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU410 { 
                get { 
                    return pNU410;
                }
            }

            /// <summary>
            /// Holds access to PNU412 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU412 { 
                get { 
                    return pNU412;
                }
            }

            /// <summary>
            /// Holds access to PNU403 variable
            /// </summary>
            LongVar ITypePositionTableItemT.PNU403 { 
                get { 
                    return pNU403;
                }
            }

            /// <summary>
            /// Holds access to DisplayEnable variable
            /// </summary>
            BoolVar ITypePositionTableItemT.DisplayEnable { 
                get { 
                    return displayEnable;
                }
            }

            /// <summary>
            /// Holds access to Initialized variable
            /// </summary>
            BoolVar ITypePositionTableItemT.Initialized { 
                // Initialized is the flag that the DoInit validators check before applying the
                // Number and StepCondition limits.
                get { 
                    return initialized;
                }
            }

            /// <summary>
            /// Holds access to Changed variable
            /// </summary>
            BoolVar ITypePositionTableItemT.Changed { 
                get { 
                    return changed;
                }
            }

            /// <summary>
            /// Holds access to Moved variable
            /// </summary>
            BoolVar ITypePositionTableItemT.Moved { 
                get { 
                    return moved;
                }
            }

            /// <summary>
            /// Holds access to PositionMode variable
            /// </summary>
            BoolVar ITypePositionTableItemT.PositionMode { 
                get { 
                    return positionMode;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultVelocity variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultVelocity { 
                get { 
                    return isDefaultVelocity;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultPositionVelocity variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultPositionVelocity { 
                get { 
                    return isDefaultPositionVelocity;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultForceVelocity variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultForceVelocity { 
                get { 
                    return isDefaultForceVelocity;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultAcceleration variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultAcceleration { 
                get { 
                    return isDefaultAcceleration;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultDeceleration variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultDeceleration { 
                get { 
                    return isDefaultDeceleration;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultMass variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultMass { 
                get { 
                    return isDefaultMass;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultTolerance variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultTolerance { 
                get { 
                    return isDefaultTolerance;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultPositionTolerance variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultPositionTolerance { 
                get { 
                    return isDefaultPositionTolerance;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultForceTolerance variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultForceTolerance { 
                get { 
                    return isDefaultForceTolerance;
                }
            }

            /// <summary>
            /// Holds access to IsDefaultForceRamp variable
            /// </summary>
            BoolVar ITypePositionTableItemT.IsDefaultForceRamp { 
                get { 
                    return isDefaultForceRamp;
                }
            }
            /// <summary>
            /// Returns itself
            /// </summary>
            /// <returns></returns>
            TypePositionTableItemT ITypePositionTableItemT.GetVar() {
                // GetVar gives callers who hold only the interface a typed reference to this same
                // instance, with no copy made.
                return this;
            }
            #endregion ITypePositionTableItemT Members

        /// <summary>
        /// SetPointT groups a device value with a position and a force child. It is built and
        /// copied the same way as the enclosing record, each member registered by name and re-bound
        /// by SetFields.
        /// </summary>
        public class SetPointT : GenBaseComplexVar, TypePositionTableItemT.ISetPointT
        {
            private IntVar deviceValue;
            private TypePositionBaseT position;
            private TypeForceBaseT force;

            ///<summary>
            /// Creates a new instance of class SetPointT. See base classes for documentation of parameters.
            /// </summary>
            public SetPointT(string name, VariantFactory varFactory) : base(name) 
            {
                // The set point itself is saved by default, and among its children only
                // DeviceValue is given DefaultSaveData explicitly; Position and Force get no
                // further setup here.
                DefaultSaveData = true;

                // The member names "DeviceValue", "Position" and "Force" are the keys SetFields
                // uses, so they must match there.
                this.Add(deviceValue = new IntVar("DeviceValue"));
                this.Add(position = new TypePositionBaseT("Position", varFactory));
                this.Add(force = new TypeForceBaseT("Force", varFactory));

                this.deviceValue.DefaultSaveData = true;

                // Fixed is set after the three members have been added, matching the order used by
                // the enclosing record.
                Fixed = true;
            }

            /// <summary>
            /// copy constructor
            /// </summary>
            /// <param name="source"></param>
            public SetPointT(TypePositionTableItemT.SetPointT source): base(source)
            {
                // After the base copy, SetFields re-binds the three fields to this instance's
                // members so the interface properties return the copied children.
                SetFields();
            }
            /// <summary>
            /// internal copy constructor, delegate parameters to construct the base class
            /// </summary>
            protected SetPointT(TypePositionTableItemT.SetPointT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
            {
                // The flags are only forwarded to the base; the re-binding is the same as for the
                // public copy constructor.
                SetFields();
            }

            /// <summary>
            /// do init: asjust validators, expression etc.
            /// </summary>
            override protected void DoInit(CalculatorFactory calcFactory) 
            {
                // SetPointT adds no expressions or validators of its own; it only runs the base
                // initialization.
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// set corrsponding class members
            /// </summary>
            private void SetFields() 
            {
                 // The casts must match the types created in the constructor for each name, or the
                 // copy throws InvalidCastException.
                 deviceValue = (IntVar)Members["DeviceValue"]; 
                 position = (TypePositionBaseT)Members["Position"]; 
                 force = (TypeForceBaseT)Members["Force"]; 
            }

            #region ISetPointT members

            /// <summary>
            /// Like the properties of the enclosing record, this is an explicit implementation and
            /// can be reached only through ISetPointT.
            /// </summary>
            IntVar TypePositionTableItemT.ISetPointT.DeviceValue
            { 
                get { return deviceValue; }
            }
            
            /// <summary>
            /// Holds access to member variable Position
            /// </summary>
            TypePositionBaseT TypePositionTableItemT.ISetPointT.Position
            { 
                get { return position; }
            }
            
            /// <summary>
            /// Holds access to member variable Force
            /// </summary>
            TypeForceBaseT TypePositionTableItemT.ISetPointT.Force
            { 
                get { return force; }
            }

            /// <summary>
            /// returns itself
            /// </summary>
            /// <returns></returns>
            TypePositionTableItemT.SetPointT TypePositionTableItemT.ISetPointT.GetVar() {
                // Returns this set point as its concrete nested type for callers holding only
                // ISetPointT.
                return this;
            }
            #endregion ISetPointT members
        }


        public partial class VelocityT : GenBaseComplexVar, TypePositionTableItemT.IVelocityT
        {
            /// <summary>
            /// Both velocity children use TypeVelocityBaseT and are told apart only by their member
            /// names "Position" and "Force".
            /// </summary>
            private TypeVelocityBaseT position;
            private TypeVelocityBaseT force;

            ///<summary>
            /// Creates a new instance of class VelocityT. See base classes for documentation of parameters.
            /// </summary>
            public VelocityT(string name, VariantFactory varFactory) : base(name) 
            {
                // The velocity group is saved by default; its two children get no extra save
                // settings or values in this constructor.
                DefaultSaveData = true;

                this.Add(position = new TypeVelocityBaseT("Position", varFactory));
                this.Add(force = new TypeVelocityBaseT("Force", varFactory));

                // Fixed is set once both velocity members are registered, as in SetPointT and the
                // enclosing record.
                Fixed = true;
            }

            /// <summary>
            /// copy constructor
            /// </summary>
            /// <param name="source"></param>
            public VelocityT(TypePositionTableItemT.VelocityT source): base(source)
            {
                // After the base copy, SetFields re-binds the position and force fields to this
                // copy's members, as in SetPointT.
                SetFields();
            }

            /// <summary>
            /// internal copy constructor, delegate parameters to construct the base class
            /// </summary>
            protected VelocityT(TypePositionTableItemT.VelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
            {
                // beginInit and excludeExpressions are only passed on to the base; the field
                // re-binding matches the public copy constructor.
                SetFields();
            }
        }
    }

#endregion Position table item T 
    }
}
