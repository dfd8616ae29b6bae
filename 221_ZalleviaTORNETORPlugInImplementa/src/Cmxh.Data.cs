/*
 * Declares a tree of editable data variables for one plug-in's settings: axis setup inside a
 * configuration wizard, a measurement system with a decimal-places array, manual-move parameters
 * and a block of configuration flags. Each composite builds its children in its constructor by
 * adding named child variables. It then sets per-child save flags, loads start values through
 * small ctSimpleData holders and sets Fixed as its last step. Copy constructors skip that build;
 * the base copies the members, and SetFields then looks each child up by the same string key and
 * casts it back into its typed field. Callers reach children through explicit interface
 * properties, and GetVar hands back the concrete object from an interface reference.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh {
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {
        public partial class PluginT : GenBaseComplexVar, IPluginT {
            public partial class ConfigurationWizardT : GenBaseComplexVar, IConfigurationWizardT {
                public partial class ControllerT : GenBaseComplexVar, IControllerT {
                    /// <summary>
                    /// Start-value holder whose Value is the string "0"; by the same MemberInitData
                    /// naming that AxisT uses, it belongs to the controller's Typecode member.
                    /// </summary>
                    public class TypecodeTMemberInitData : ctSimpleData {
                        public TypecodeTMemberInitData() {Value="0";}
                    }
                    /// <summary>
                    /// Start-value holder for the controller's LoadVoltage member, holding the
                    /// string "48".
                    /// </summary>
                    public class LoadVoltageTMemberInitData : ctSimpleData {
                        public LoadVoltageTMemberInitData() {Value="48";}
                    }
                    /// <summary>
                    /// Start-value holder for the controller's ControlInterface member, holding the
                    /// string "0".
                    /// </summary>
                    public class ControlInterfaceTMemberInitData : ctSimpleData {
                        public ControlInterfaceTMemberInitData() {Value="0";}
                    }
                } // class ControllerT

                /// <summary>
                /// Composite variable for one axis: a type id, a motor unit type, a size and two
                /// workspace limits. A fresh instance gets its defaults in the constructor. A copy
                /// receives the source's current values through the base copy and then rebinds its
                /// fields in SetFields.
                /// </summary>
                public class AxisT : GenBaseComplexVar, IAxisT {
                    /// <summary>
                    /// Typed shortcuts to children held in the base Members collection. They must
                    /// refer to the same objects as Members, which is why both constructor paths
                    /// assign them.
                    /// </summary>
                    Zallevia.EditorSDK.Data.IntVar typeID;
                    AxisMotorUnitsT axisMotorUnitType;
                    ExcmSizesT size;
                    TypeWorkspaceXWizardLimitedT workspaceX;
                    TypeWorkspaceYWizardLimitedT workspaceY;

                    public AxisT(
                        string name,VariantFactory varFactory
                    ) : base(name) {
                        // The composite's own DefaultSaveData is set before any child exists;
                        // IntVar children need their own flag, as typeID gets further down.
                        DefaultSaveData = true;

                        // Each child is registered under a string key, and SetFields looks it up
                        // by exactly that key. A rename here must be repeated there, or the copy
                        // constructors will not find or cast the child.
                        Add(
                            typeID = new Zallevia.EditorSDK.Data.IntVar(
                                "TypeID"
                            )
                        );
                        Add(
                            axisMotorUnitType = new AxisMotorUnitsT(
                                "AxisMotorUnitType"
                                ,varFactory
                            )
                        );
                        Add(
                            size = new ExcmSizesT(
                                "Size"
                                ,varFactory
                            )
                        );
                        Add(
                            workspaceX = new TypeWorkspaceXWizardLimitedT(
                                "WorkspaceX"
                                ,varFactory
                            )
                        );
                        Add(
                            workspaceY = new TypeWorkspaceYWizardLimitedT(
                                "WorkspaceY"
                                ,varFactory
                            )
                        );
                        // Defaults are applied only after all five children exist. typeID is set
                        // directly to "-1" through SetValue. The other four take start values from
                        // the nested holders: motor unit type "1", size "0", workspace X "100" and
                        // workspace Y "110".
                        typeID.DefaultSaveData = true;
                        typeID.SetValue("-1");
                        axisMotorUnitType.LoadData(new AxisMotorUnitTypeTMemberInitData());
                        size.LoadData(new SizeTMemberInitData());
                        workspaceX.LoadData(new WorkspaceXTMemberInitData());
                        workspaceY.LoadData(new WorkspaceYTMemberInitData());
                        // As in every composite here, Fixed is the constructor's final statement,
                        // after all children are added and loaded; new Add or LoadData calls
                        // belong above it.
                        Fixed = true;
                    }
                    // Copy the variable
                    public AxisT(AxisT source) : base(source) {SetFields();}
                    // Copy the variable
                    protected AxisT(AxisT source,bool beginInit,bool excludeExpressions) : base(source,beginInit,excludeExpressions) {SetFields();}
                    // Specific init of the subelements
                    protected override void DoInit(CalculatorFactory calcFactory) {
                      // Adds nothing to the base initialization and passes the calculator factory
                      // straight through.
                      base.DoInit(calcFactory);
                    }
                    // Connects the fields with the Members.
                    private void SetFields() {
                        // Runs only from the copy constructors, where the typed fields start out
                        // null because the building constructor never ran. By this point the base
                        // copy has already filled Members, so each field is re-read by key and
                        // cast. A missing key, or a child of another type under that key, breaks
                        // the copy here.
                        typeID = (Zallevia.EditorSDK.Data.IntVar) base.Members["TypeID"];
                        axisMotorUnitType = (AxisMotorUnitsT) base.Members["AxisMotorUnitType"];
                        size = (ExcmSizesT) base.Members["Size"];
                        workspaceX = (TypeWorkspaceXWizardLimitedT) base.Members["WorkspaceX"];
                        workspaceY = (TypeWorkspaceYWizardLimitedT) base.Members["WorkspaceY"];
                    }

                    /// <summary>
                    /// Exposed only as explicit IAxisT members, so code holding an AxisT must cast
                    /// to IAxisT to reach the children. Each getter returns the child object held
                    /// in the field, so changes made through it land in this axis.
                    /// </summary>
                    Zallevia.EditorSDK.Data.IntVar IAxisT.TypeID {
                        get { return typeID;}
                    }
                    AxisMotorUnitsT IAxisT.AxisMotorUnitType {
                        get { return axisMotorUnitType;}
                    }
                    ExcmSizesT IAxisT.Size {
                        get { return size;}
                    }
                    TypeWorkspaceXWizardLimitedT IAxisT.WorkspaceX {
                        get { return workspaceX;}
                    }
                    TypeWorkspaceYWizardLimitedT IAxisT.WorkspaceY {
                        get { return workspaceY;}
                    }


                    /// <summary>
                    /// Returns this same instance, so a caller holding only an IAxisT can get the
                    /// concrete AxisT, for example to pass it to the public copy constructor.
                    /// </summary>
                    AxisT IAxisT.GetVar(
                    ) {
                      return this;
                    }


                    /// <summary>
                    /// Loaded into AxisMotorUnitType by the constructor through LoadData; the value
                    /// "1" is kept as a string.
                    /// </summary>
                    public class AxisMotorUnitTypeTMemberInitData : ctSimpleData {
                        public AxisMotorUnitTypeTMemberInitData() {Value="1";}
                    }
                    /// <summary>
                    /// Loaded into Size by the constructor; start value "0".
                    /// </summary>
                    public class SizeTMemberInitData : ctSimpleData {
                        public SizeTMemberInitData() {Value="0";}
                    }
                    /// <summary>
                    /// Loaded into WorkspaceX by the constructor; start value "100".
                    /// </summary>
                    public class WorkspaceXTMemberInitData : ctSimpleData {
                        public WorkspaceXTMemberInitData() {Value="100";}
                    }
                    /// <summary>
                    /// Loaded into WorkspaceY by the constructor; start value "110", which differs
                    /// from the X default.
                    /// </summary>
                    public class WorkspaceYTMemberInitData : ctSimpleData {
                        public WorkspaceYTMemberInitData() {Value="110";}
                    }
                } // class AxisT

                /// <summary>
                /// Read-only view of an axis. Each property returns a child variable object, so
                /// callers change values through that object, since the interface has no setters.
                /// </summary>
                public interface IAxisT {
                    Zallevia.EditorSDK.Data.IntVar TypeID {get;}
                    AxisMotorUnitsT AxisMotorUnitType {get;}
                    ExcmSizesT Size {get;}
                    TypeWorkspaceXWizardLimitedT WorkspaceX {get;}
                    TypeWorkspaceYWizardLimitedT WorkspaceY {get;}
                    AxisT GetVar();
                } // interface IAxisT

                /// <summary>
                /// Same shape as IAxisT for a controller: a TypeID, three typed children and GetVar
                /// returning the concrete ControllerT.
                /// </summary>
                public interface IControllerT {
                    Zallevia.EditorSDK.Data.IntVar TypeID {get;}
                    CmxhControllersT Typecode {get;}
                    ControllerLoadVoltagesT LoadVoltage {get;}
                    ControlInterfacesT ControlInterface {get;}
                    ControllerT GetVar();
                } // interface IControllerT

                /// <summary>
                /// Motor view with a TypeID, a brake-installed flag held as a BoolVar and a motor
                /// position, following the same GetVar convention.
                /// </summary>
                public interface IMotorT {
                    Zallevia.EditorSDK.Data.IntVar TypeID {get;}
                    Zallevia.EditorSDK.Data.BoolVar IsBrakeInstalled {get;}
                    MotorPositionsT MotorPosition {get;}
                    MotorT GetVar();
                } // interface IMotorT

            } // class ConfigurationWizardT

            /// <summary>
            /// Composite for the measurement system: three plain integer variables, linear and
            /// rotative measurement children, and the decimal-places array. Unlike AxisT, its
            /// constructor loads no start values, so each child keeps what its own constructor
            /// gives it.
            /// </summary>
            public class SystemOfMeasurementsT : GenBaseComplexVar, ISystemOfMeasurementsT {
                Zallevia.EditorSDK.Data.IntVar index;
                Zallevia.EditorSDK.Data.IntVar accuracy;
                Zallevia.EditorSDK.Data.IntVar oldIndex;
                LinearMeasurementsT linear;
                RotativeMeasurementsT rotative;
                DecimalPlacesT decimalPlaces;

                public SystemOfMeasurementsT(
                    string name,VariantFactory varFactory
                ) : base(name) {
                    // Sets the flag on the composite first; the three IntVar children get theirs
                    // separately after all six are added.
                    DefaultSaveData = true;

                    // The keys "Index", "Accuracy", "OldIndex", "Linear", "Rotative" and
                    // "DecimalPlaces" must match the lookups in SetFields one for one.
                    Add(
                        index = new Zallevia.EditorSDK.Data.IntVar(
                            "Index"
                        )
                    );
                    Add(
                        accuracy = new Zallevia.EditorSDK.Data.IntVar(
                            "Accuracy"
                        )
                    );
                    Add(
                        oldIndex = new Zallevia.EditorSDK.Data.IntVar(
                            "OldIndex"
                        )
                    );
                    Add(
                        linear = new LinearMeasurementsT(
                            "Linear"
                            ,varFactory
                        )
                    );
                    Add(
                        rotative = new RotativeMeasurementsT(
                            "Rotative"
                            ,varFactory
                        )
                    );
                    Add(
                        decimalPlaces = new DecimalPlacesT(
                            "DecimalPlaces"
                            ,varFactory
                        )
                    );
                    // Only the three IntVar children get DefaultSaveData here. The composite
                    // children Linear, Rotative and DecimalPlaces keep whatever their own
                    // constructors set.
                    accuracy.DefaultSaveData = true;
                    index.DefaultSaveData = true;
                    oldIndex.DefaultSaveData = true;
                    Fixed = true;
                }
                // Copy the variable
                public SystemOfMeasurementsT(SystemOfMeasurementsT source) : base(source) {SetFields();}
                // Copy the variable
                protected SystemOfMeasurementsT(SystemOfMeasurementsT source,bool beginInit,bool excludeExpressions) : base(source,beginInit,excludeExpressions) {SetFields();}
                // Specific init of the subelements
                protected override void DoInit(CalculatorFactory calcFactory) {
                  // Pass-through to the base initialization, with no steps of its own.
                  base.DoInit(calcFactory);
                }
                // Connects the fields with the Members.
                private void SetFields() {
                    // Same rebinding as in AxisT, over six keys; a key changed in the constructor
                    // must be changed here too.
                    index = (Zallevia.EditorSDK.Data.IntVar) base.Members["Index"];
                    accuracy = (Zallevia.EditorSDK.Data.IntVar) base.Members["Accuracy"];
                    oldIndex = (Zallevia.EditorSDK.Data.IntVar) base.Members["OldIndex"];
                    linear = (LinearMeasurementsT) base.Members["Linear"];
                    rotative = (RotativeMeasurementsT) base.Members["Rotative"];
                    decimalPlaces = (DecimalPlacesT) base.Members["DecimalPlaces"];
                }

                /// <summary>
                /// Explicit ISystemOfMeasurementsT getters; each returns the child object from its
                /// field.
                /// </summary>
                Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.Index {
                    get { return index;}
                }
                Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.Accuracy {
                    get { return accuracy;}
                }
                Zallevia.EditorSDK.Data.IntVar ISystemOfMeasurementsT.OldIndex {
                    get { return oldIndex;}
                }
                LinearMeasurementsT ISystemOfMeasurementsT.Linear {
                    get { return linear;}
                }
                RotativeMeasurementsT ISystemOfMeasurementsT.Rotative {
                    get { return rotative;}
                }
                /// <summary>
                /// The field is a DecimalPlacesT, but the interface exposes it as IDecimalPlacesT.
                /// Callers therefore see only the indexer, GetCount, GetVar and enumeration.
                /// </summary>
                SystemOfMeasurementsT.IDecimalPlacesT ISystemOfMeasurementsT.DecimalPlaces {
                    get { return decimalPlaces;}
                }
                /// <summary>
                /// Returns this instance, so an ISystemOfMeasurementsT reference can be turned back
                /// into the concrete type.
                /// </summary>
                SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar(
                ) {
                    return this;
                }


                /// <summary>
                /// Array variable that passes a template element named "Item" to the base and then
                /// adds four concrete elements, Item0 to Item3. It keeps no typed fields, so its
                /// copy constructors have nothing to rebind. Unlike the composites, its constructor
                /// does not set Fixed.
                /// </summary>
                public class DecimalPlacesT : GenBaseArrayVar, IDecimalPlacesT {
                    public DecimalPlacesT(
                        string name,VariantFactory varFactory
                    ) : base (name
                        ,new DecimalPlacesDefinitionsT(
                            "Item"
                            ,varFactory
                        )
                    ) {
                        DefaultSaveData = true;
                        // BeginInit is called on the template only, before the real elements are
                        // added. Each of the four Add calls creates its own
                        // DecimalPlacesDefinitionsT rather than reusing the template object.
                        TemplateMember.BeginInit();
                        Add(
                            new DecimalPlacesDefinitionsT(
                                "Item0"
                                ,varFactory
                            )
                        );
                        Add(
                            new DecimalPlacesDefinitionsT(
                                "Item1"
                                ,varFactory
                            )
                        );
                        Add(
                            new DecimalPlacesDefinitionsT(
                                "Item2"
                                ,varFactory
                            )
                        );
                        Add(
                            new DecimalPlacesDefinitionsT(
                                "Item3"
                                ,varFactory
                            )
                        );
                    }
                    // Copy the variable
                    public DecimalPlacesT(DecimalPlacesT source) : base(source) {}
                    // Copy the variable
                    protected DecimalPlacesT(DecimalPlacesT source,bool beginInit,bool excludeExpressions) : base(source,beginInit,excludeExpressions) {}


                    /// <summary>
                    /// Reads Members by position and casts the element to
                    /// IDecimalPlacesDefinitionsT. Every element added in the constructor is a
                    /// DecimalPlacesDefinitionsT; an element of another type at that position would
                    /// throw InvalidCastException.
                    /// </summary>
                    IDecimalPlacesDefinitionsT IDecimalPlacesT.this[int index] {
                        get {return (IDecimalPlacesDefinitionsT)Members[index];}
                    }
                    /// <summary>
                    /// Forwards the base Count, so the result reflects the elements currently held
                    /// rather than a size fixed in this class.
                    /// </summary>
                    int IDecimalPlacesT.GetCount(
                    ) {
                        return Count;
                    }
                    /// <summary>
                    /// Returns this instance for callers holding only the interface.
                    /// </summary>
                    DecimalPlacesT IDecimalPlacesT.GetVar(
                    ) {
                      return this;
                    }
                } // class DecimalPlacesT

                /// <summary>
                /// Extends IEnumerable, and DecimalPlacesT declares no GetEnumerator of its own, so
                /// enumeration is supplied by GenBaseArrayVar.
                /// </summary>
                public interface IDecimalPlacesT : System.Collections.IEnumerable {
                    IDecimalPlacesDefinitionsT this[int index] {get;}
                    int GetCount();
                    DecimalPlacesT GetVar();
                } // interface IDecimalPlacesT


            } // class SystemOfMeasurementsT

            /// <summary>
            /// Composite for manual-move input: X and Y position deltas, an increment and a
            /// velocity, each a limited type. It loads no start values and has no DoInit override,
            /// so its children start as their own constructors leave them.
            /// </summary>
            public class ManualMoveT : GenBaseComplexVar, IManualMoveT {
                TypePositionXManualMoveLimitedT deltaPosX;
                TypePositionYManualMoveLimitedT deltaPosY;
                TypeIncrementManualMoveLimitedT increment;
                TypeVelocityManualMoveLimitedT velocity;

                public ManualMoveT(
                    string name,VariantFactory varFactory
                ) : base(name) {
                    DefaultSaveData = true;
                    // SaveModes.Off is set on the composite itself, before any child is added,
                    // rather than child by child as ConfigurationT does.
                    SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;

                    // The keys "DeltaPosX", "DeltaPosY", "Increment" and "Velocity" must stay in
                    // step with SetFields.
                    Add(
                        deltaPosX = new TypePositionXManualMoveLimitedT(
                            "DeltaPosX"
                            ,varFactory
                        )
                    );
                    Add(
                        deltaPosY = new TypePositionYManualMoveLimitedT(
                            "DeltaPosY"
                            ,varFactory
                        )
                    );
                    Add(
                        increment = new TypeIncrementManualMoveLimitedT(
                            "Increment"
                            ,varFactory
                        )
                    );
                    Add(
                        velocity = new TypeVelocityManualMoveLimitedT(
                            "Velocity"
                            ,varFactory
                        )
                    );
                    // Fixed again comes last, after the four children are added.
                    Fixed = true;
                }
                // Copy the variable
                public ManualMoveT(ManualMoveT source) : base(source) {SetFields();}
                // Copy the variable
                protected ManualMoveT(ManualMoveT source,bool beginInit,bool excludeExpressions) : base(source,beginInit,excludeExpressions) {SetFields();}

                // Connects the fields with the Members.
                private void SetFields() {
                    // Rebinds the four typed fields after a copy, by the same keys as the
                    // constructor.
                    deltaPosX = (TypePositionXManualMoveLimitedT) base.Members["DeltaPosX"];
                    deltaPosY = (TypePositionYManualMoveLimitedT) base.Members["DeltaPosY"];
                    increment = (TypeIncrementManualMoveLimitedT) base.Members["Increment"];
                    velocity = (TypeVelocityManualMoveLimitedT) base.Members["Velocity"];
                }

                /// <summary>
                /// Explicit IManualMoveT getters returning the live child variables.
                /// </summary>
                TypePositionXManualMoveLimitedT IManualMoveT.DeltaPosX {
                    get { return deltaPosX;}
                }
                TypePositionYManualMoveLimitedT IManualMoveT.DeltaPosY {
                    get { return deltaPosY;}
                }
                TypeIncrementManualMoveLimitedT IManualMoveT.Increment {
                    get { return increment;}
                }
                TypeVelocityManualMoveLimitedT IManualMoveT.Velocity {
                    get { return velocity;}
                }
                /// <summary>
                /// Returns this instance, so an IManualMoveT reference can be turned back into a
                /// ManualMoveT.
                /// </summary>
                ManualMoveT IManualMoveT.GetVar(
                ) {
                    return this;
                }
            } // class ManualMoveT

            public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT {
                /// <summary>
                /// Ten BoolVar flags, a version child, a position-list index and restart
                /// parameters. The constructor gives most of them individual save settings.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar supressAutomaticDownloadWarning;
                Zallevia.EditorSDK.Data.BoolVar deactivateValidator;
                Zallevia.EditorSDK.Data.BoolVar deactivateTimeoutMonitoring;
                Zallevia.EditorSDK.Data.BoolVar synchronized;
                Zallevia.EditorSDK.Data.BoolVar uploading;
                Zallevia.EditorSDK.Data.BoolVar syncing;
                Zallevia.EditorSDK.Data.BoolVar importing;
                Zallevia.EditorSDK.Data.BoolVar simulating;
                Zallevia.EditorSDK.Data.BoolVar acknowledgeErrorLogin;
                Zallevia.EditorSDK.Data.BoolVar firstConfiguration;
                VersionT version;
                Zallevia.EditorSDK.Data.IntVar positionListIndex;
                RestartParametersT restartParameter;

                public ConfigurationT(
                    string name,VariantFactory varFactory
                ) : base(name) {
                    // The composite's own flag; each child's flags are set one by one after all
                    // thirteen are added.
                    DefaultSaveData = true;

                    Add(
                        supressAutomaticDownloadWarning = new Zallevia.EditorSDK.Data.BoolVar(
                            "SupressAutomaticDownloadWarning"
                        )
                    );
                    Add(
                        deactivateValidator = new Zallevia.EditorSDK.Data.BoolVar(
                            "DeactivateValidator"
                        )
                    );
                    Add(
                        deactivateTimeoutMonitoring = new Zallevia.EditorSDK.Data.BoolVar(
                            "DeactivateTimeoutMonitoring"
                        )
                    );
                    Add(
                        synchronized = new Zallevia.EditorSDK.Data.BoolVar(
                            "Synchronized"
                        )
                    );
                    Add(
                        uploading = new Zallevia.EditorSDK.Data.BoolVar(
                            "Uploading"
                        )
                    );
                    Add(
                        syncing = new Zallevia.EditorSDK.Data.BoolVar(
                            "Syncing"
                        )
                    );
                    Add(
                        importing = new Zallevia.EditorSDK.Data.BoolVar(
                            "Importing"
                        )
                    );
                    Add(
                        simulating = new Zallevia.EditorSDK.Data.BoolVar(
                            "Simulating"
                        )
                    );
                    Add(
                        acknowledgeErrorLogin = new Zallevia.EditorSDK.Data.BoolVar(
                            "AcknowledgeErrorLogin"
                        )
                    );
                    Add(
                        firstConfiguration = new Zallevia.EditorSDK.Data.BoolVar(
                            "FirstConfiguration"
                        )
                    );
                    // Version is added like the others but gets neither DefaultSaveData nor a
                    // SaveMode in this constructor.
                    Add(
                        version = new VersionT(
                            "Version"
                            ,varFactory
                        )
                    );
                    Add(
                        positionListIndex = new Zallevia.EditorSDK.Data.IntVar(
                            "PositionListIndex"
                        )
                    );
                    Add(
                        restartParameter = new RestartParametersT(
                            "RestartParameter"
                            ,varFactory
                        )
                    );
                    // DefaultSaveData is set on all ten BoolVars and on positionListIndex.
                    // SaveModes.Off goes to restartParameter, positionListIndex and eight of the
                    // BoolVars. deactivateValidator, deactivateTimeoutMonitoring and version keep
                    // their default SaveMode.
                    restartParameter.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    simulating.DefaultSaveData = true;
                    simulating.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    importing.DefaultSaveData = true;
                    importing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    syncing.DefaultSaveData = true;
                    syncing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    // deactivateTimeoutMonitoring gets DefaultSaveData but, unlike its neighbours,
                    // no SaveModes.Off.
                    deactivateTimeoutMonitoring.DefaultSaveData = true;
                    uploading.DefaultSaveData = true;
                    uploading.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    acknowledgeErrorLogin.DefaultSaveData = true;
                    acknowledgeErrorLogin.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    // deactivateValidator is the other flag that gets DefaultSaveData without
                    // SaveModes.Off.
                    deactivateValidator.DefaultSaveData = true;
                    firstConfiguration.DefaultSaveData = true;
                    firstConfiguration.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    positionListIndex.DefaultSaveData = true;
                    positionListIndex.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    supressAutomaticDownloadWarning.DefaultSaveData = true;
                    supressAutomaticDownloadWarning.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    synchronized.DefaultSaveData = true;
                    synchronized.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Off;
                    // restartParameter is the only child here that receives init data, and it is
                    // loaded after its SaveMode has been set.
                    restartParameter.LoadData(new RestartParameterTMemberInitData());
                    Fixed = true;
                }
                // Copy the variable
                public ConfigurationT(ConfigurationT source) : base(source) {SetFields();}
                // Copy the variable
                protected ConfigurationT(ConfigurationT source,bool beginInit,bool excludeExpressions) : base(source,beginInit,excludeExpressions) {SetFields();}
                // Specific init of the subelements
                protected override void DoInit(CalculatorFactory calcFactory) {
                  // Pass-through to the base initialization.
                  base.DoInit(calcFactory);
                }
                // Connects the fields with the Members.
                private void SetFields() {
                    // Rebinds all thirteen typed fields after a copy; each key must match its Add
                    // call in the constructor, including the spelling
                    // "SupressAutomaticDownloadWarning".
                    supressAutomaticDownloadWarning = (Zallevia.EditorSDK.Data.BoolVar) base.Members["SupressAutomaticDownloadWarning"];
                    deactivateValidator = (Zallevia.EditorSDK.Data.BoolVar) base.Members["DeactivateValidator"];
                    deactivateTimeoutMonitoring = (Zallevia.EditorSDK.Data.BoolVar) base.Members["DeactivateTimeoutMonitoring"];
                    synchronized = (Zallevia.EditorSDK.Data.BoolVar) base.Members["Synchronized"];
                    uploading = (Zallevia.EditorSDK.Data.BoolVar) base.Members["Uploading"];
                    syncing = (Zallevia.EditorSDK.Data.BoolVar) base.Members["Syncing"];
                    importing = (Zallevia.EditorSDK.Data.BoolVar) base.Members["Importing"];
                    simulating = (Zallevia.EditorSDK.Data.BoolVar) base.Members["Simulating"];
                    acknowledgeErrorLogin = (Zallevia.EditorSDK.Data.BoolVar) base.Members["AcknowledgeErrorLogin"];
                    firstConfiguration = (Zallevia.EditorSDK.Data.BoolVar) base.Members["FirstConfiguration"];
                    version = (VersionT) base.Members["Version"];
                    positionListIndex = (Zallevia.EditorSDK.Data.IntVar) base.Members["PositionListIndex"];
                    restartParameter = (RestartParametersT) base.Members["RestartParameter"];
                }

                /// <summary>
                /// Explicit IConfigurationT getters return the child variables from their fields.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.SupressAutomaticDownloadWarning {
                    get { return supressAutomaticDownloadWarning;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.DeactivateValidator {
                    get { return deactivateValidator;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.DeactivateTimeoutMonitoring {
                    get { return deactivateTimeoutMonitoring;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.Synchronized {
                    get { return synchronized;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.Uploading {
                    get { return uploading;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.Syncing {
                    get { return syncing;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.Importing {
                    get { return importing;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.Simulating {
                    get { return simulating;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.AcknowledgeErrorLogin {
                    get { return acknowledgeErrorLogin;}
                }
                Zallevia.EditorSDK.Data.BoolVar IConfigurationT.FirstConfiguration {
                    get { return firstConfiguration;}
                }
                /// <summary>
                /// Returns version typed as ConfigurationT.IVersionT, which compiles only because
                /// VersionT implements that interface.
                /// </summary>
                ConfigurationT.IVersionT IConfigurationT.Version {
                    get { return version;}
                }
                Zallevia.EditorSDK.Data.IntVar IConfigurationT.PositionListIndex {
                    get { return positionListIndex;}
                }
            } // class ConfigurationT

        } // class PluginT

    } // class CmmoBaseT

} // class CMXHVarsT
}
