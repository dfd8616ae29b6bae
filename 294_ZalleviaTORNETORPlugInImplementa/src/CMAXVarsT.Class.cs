/*
 * Builds part of the CMAX drive's editor variable tree: fixed default rows for the diagnosis fault
 * configuration list, an I/O data group, accessor interfaces for the diagnosis and I/O groups, and
 * the data fields of a single-row group. IODataT sets up its data in two steps. The public
 * constructor creates and registers the member variables. DoInit then attaches the calculator
 * expressions and validators that link those members to each other, to the Runtime device-support
 * flags and to the settings of the owning axis. The copy constructors do not create members; they
 * find them again by name.
 */
using System;
using System.Collections;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeOptionsDataT : GenBaseComplexVar, CMAXVarsT.ITypeOptionsDataT
        {
            public partial class DiagnosisT : GenBaseComplexVar, TypeOptionsDataT.IDiagnosisT
            {
                public partial class DiagnosisFaultConfigurationListT : GenBaseArrayVar, TypeOptionsDataT.DiagnosisT.IDiagnosisFaultConfigurationListT
                {
                    public partial class InitData : ctArrayData
                    {
                        /// <summary>
                        /// Default content for one row of the fault configuration list. It has
                        /// three simple values: FaultNumber, Bit and IsWarning. Every value is
                        /// stored as a string, including the number and the boolean, for example
                        /// "33", "5" and "false".
                        /// </summary>
                        public class Item3InitData : ctComplexData
                        {
                            public Item3InitData()
                            {
                                this.Name = "Item3";
                                // The array length of 3 must match the number of item assignments
                                // below it. Adding a field means raising this size as well.
                                this.Items = new ctParameterData[3];
                                this.Items[0] = new ctSimpleData() { Name = "FaultNumber", Value = "33" };
                                this.Items[1] = new ctSimpleData() { Name = "Bit", Value = "5" };
                                this.Items[2] = new ctSimpleData() { Name = "IsWarning", Value = "false" };
                            }
                        }

                        /// <summary>
                        /// Follows the same pattern as Item3InitData, but is marked as a warning
                        /// ("true"). Across Item3 to Item7 the Bit values run 5 to 9 in order,
                        /// while the fault numbers are not consecutive.
                        /// </summary>
                        public class Item4InitData : ctComplexData
                        {
                            public Item4InitData()
                            {
                                this.Name = "Item4";
                                this.Items = new ctParameterData[3];
                                this.Items[0] = new ctSimpleData() { Name = "FaultNumber", Value = "34" };
                                this.Items[1] = new ctSimpleData() { Name = "Bit", Value = "6" };
                                this.Items[2] = new ctSimpleData() { Name = "IsWarning", Value = "true" };
                            }
                        }

                        public class Item5InitData : ctComplexData
                        {
                            public Item5InitData()
                            {
                                this.Name = "Item5";
                                this.Items = new ctParameterData[3];
                                this.Items[0] = new ctSimpleData() { Name = "FaultNumber", Value = "35" };
                                this.Items[1] = new ctSimpleData() { Name = "Bit", Value = "7" };
                                this.Items[2] = new ctSimpleData() { Name = "IsWarning", Value = "true" };
                            }
                        }

                        public class Item6InitData : ctComplexData
                        {
                            public Item6InitData()
                            {
                                this.Name = "Item6";
                                this.Items = new ctParameterData[3];
                                this.Items[0] = new ctSimpleData() { Name = "FaultNumber", Value = "50" };
                                this.Items[1] = new ctSimpleData() { Name = "Bit", Value = "8" };
                                this.Items[2] = new ctSimpleData() { Name = "IsWarning", Value = "true" };
                            }
                        }

                        /// <summary>
                        /// This is the last default row in the list and, like Item3, is not a
                        /// warning. Rows Item4 to Item6 are the only ones with IsWarning set to
                        /// "true".
                        /// </summary>
                        public class Item7InitData : ctComplexData
                        {
                            public Item7InitData()
                            {
                                this.Name = "Item7";
                                this.Items = new ctParameterData[3];
                                this.Items[0] = new ctSimpleData() { Name = "FaultNumber", Value = "58" };
                                this.Items[1] = new ctSimpleData() { Name = "Bit", Value = "9" };
                                this.Items[2] = new ctSimpleData() { Name = "IsWarning", Value = "false" };
                            }
                        }
                    }
                }

                /// <summary>
                /// Read-only, indexable view of a diagnosis list. Callers can enumerate it, index
                /// it up to GetCount() minus one, or use GetVar to get the concrete list variable
                /// when they need more than the interface offers.
                /// </summary>
                public interface IDiagnosisEventFilterListT : IEnumerable
                {
                    CMAXVarsT.ITypeDiagnosisEventFilterT this[int index] { get; }
                    int GetCount();

                    TypeOptionsDataT.DiagnosisT.DiagnosisEventFilterListT GetVar();
                }

                public interface IDiagnosisFaultConfigurationListT : IEnumerable
                {
                    CMAXVarsT.ITypeDiagnosisFaultConfigurationT this[int index] { get; }
                    int GetCount();

                    TypeOptionsDataT.DiagnosisT.DiagnosisFaultConfigurationListT GetVar();
                }

                public interface IDiagnosisFaultFilterListT : IEnumerable
                {
                    CMAXVarsT.ITypeDiagnosisFaultFilterT this[int index] { get; }
                    int GetCount();

                    TypeOptionsDataT.DiagnosisT.DiagnosisFaultFilterListT GetVar();
                }

                /// <summary>
                /// Exposes the E50 message entry and the concrete messages variable behind this
                /// view.
                /// </summary>
                public interface IMessagesT
                {
                    TypeOptionsDataT.DiagnosisT.MessagesT.IE50T E50 { get; }

                    TypeOptionsDataT.DiagnosisT.MessagesT GetVar();
                }
            }

            /// <summary>
            /// Group of I/O setting variables for one axis. The primary and secondary nominal
            /// values, the actual values, their resolutions and the live-bit interval are tied
            /// together by the expressions added in DoInit. Each member is reachable only through
            /// the explicit IIODataT properties.
            /// </summary>
            public class IODataT : GenBaseComplexVar, TypeOptionsDataT.IIODataT
            {
                #region - Data -
                /// <summary>
                /// These fields are references to the members registered with the base collection.
                /// They are set either by the creating constructor or by SetFields, so they must
                /// always point at the same objects the base holds under the matching names.
                /// </summary>
                private TypeStatusHaltT statusHalt;
                /// <summary>
                /// This is the live-bit interval in milliseconds. It is derived from
                /// IntervalTimeOfLiveBit and is not saved.
                /// </summary>
                private TypeTimeUnlimitedT intervalTimeOfLiveBitInMs;
                /// <summary>
                /// This is the live-bit interval in the unit that is saved. The validator allows 0
                /// or 0.1 to 20.0, so a value such as 0.05 is rejected.
                /// </summary>
                private TypeTimeUnlimitedT intervalTimeOfLiveBit;
                private TypeBrakeActivationT brakeActivation;
                private TypeSecondaryNominalValuePositionT secondaryNominalValuePosition;
                private TypeSecondaryNominalValueForceT secondaryNominalValueForce;
                private TypePrimaryNominalValuePositionT primaryNominalValuePosition;
                private TypePrimaryNominalValueForceT primaryNominalValueForce;
                /// <summary>
                /// Each of the four resolution fields is computed from a mode field and the axis
                /// settings. Because all four are marked DoNotSave, their values are recomputed
                /// rather than restored from saved data.
                /// </summary>
                private TypePositionBaseT primaryNominalValueResolutionPosition;
                private TypeForceBaseT primaryNominalValueResolutionForce;
                private TypeSecondaryActualValueT secondaryActualValuePosition;
                private TypeSecondaryActualValueT secondaryActualValueForce;
                private TypePrimaryActualValueT primaryActualValuePosition;
                private TypePrimaryActualValueT primaryActualValueForce;
                private TypePositionBaseT primaryActualValueResolutionPosition;
                private TypeForceBaseT primaryActualValueResolutionForce;

                #endregion - Data -


                /// <summary>
                /// Creates every member in a fixed order and registers it with the base, keeping a
                /// typed reference to each. The name passed to each constructor is the key that
                /// SetFields later uses to find the member again after a copy.
                /// </summary>
                public IODataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Saving is turned on for the whole group first, so the DoNotSave settings
                    // below apply only to the derived values.
                    base.DefaultSaveData = true;
                    // The return value of Add is discarded, because the typed reference is kept
                    // from the assignment inside the call.
                    _ = base.Add(this.statusHalt = new TypeStatusHaltT("StatusHalt", varFactory));
                    _ = base.Add(this.intervalTimeOfLiveBitInMs = new TypeTimeUnlimitedT("IntervalTimeOfLiveBitInMs", varFactory));
                    _ = base.Add(this.intervalTimeOfLiveBit = new TypeTimeUnlimitedT("IntervalTimeOfLiveBit", varFactory));
                    _ = base.Add(this.brakeActivation = new TypeBrakeActivationT("BrakeActivation", varFactory));
                    _ = base.Add(this.secondaryNominalValuePosition = new TypeSecondaryNominalValuePositionT("SecondaryNominalValuePosition", varFactory));
                    _ = base.Add(this.secondaryNominalValueForce = new TypeSecondaryNominalValueForceT("SecondaryNominalValueForce", varFactory));
                    _ = base.Add(this.primaryNominalValuePosition = new TypePrimaryNominalValuePositionT("PrimaryNominalValuePosition", varFactory));
                    _ = base.Add(this.primaryNominalValueForce = new TypePrimaryNominalValueForceT("PrimaryNominalValueForce", varFactory));
                    _ = base.Add(this.primaryNominalValueResolutionPosition = new TypePositionBaseT("PrimaryNominalValueResolutionPosition", varFactory));
                    _ = base.Add(this.primaryNominalValueResolutionForce = new TypeForceBaseT("PrimaryNominalValueResolutionForce", varFactory));
                    _ = base.Add(this.secondaryActualValuePosition = new TypeSecondaryActualValueT("SecondaryActualValuePosition", varFactory));
                    _ = base.Add(this.secondaryActualValueForce = new TypeSecondaryActualValueT("SecondaryActualValueForce", varFactory));
                    _ = base.Add(this.primaryActualValuePosition = new TypePrimaryActualValueT("PrimaryActualValuePosition", varFactory));
                    _ = base.Add(this.primaryActualValueForce = new TypePrimaryActualValueT("PrimaryActualValueForce", varFactory));
                    _ = base.Add(this.primaryActualValueResolutionPosition = new TypePositionBaseT("PrimaryActualValueResolutionPosition", varFactory));
                    _ = base.Add(this.primaryActualValueResolutionForce = new TypeForceBaseT("PrimaryActualValueResolutionForce", varFactory));
                    // These five members are all filled by expressions in DoInit, so storing them
                    // would duplicate data that can be recalculated.
                    this.intervalTimeOfLiveBitInMs.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DoNotSave;
                    this.primaryNominalValueResolutionPosition.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DoNotSave;
                    this.primaryActualValueResolutionForce.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DoNotSave;
                    this.primaryNominalValueResolutionForce.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DoNotSave;
                    this.primaryActualValueResolutionPosition.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DoNotSave;
                    // Fixed is set only after every member has been added and every save mode has
                    // been set.
                    base.Fixed = true;
                }

                /// <summary>
                /// The base copy supplies the members, and SetFields rebinds the typed fields to
                /// those copies. Without this step the fields would stay null, because this
                /// constructor does not create any members.
                /// </summary>
                public IODataT(IODataT source) : base(source)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Copy variant that passes the begin-init and expression-exclusion flags on to the
                /// base. It then rebinds the fields in the same way as the public copy constructor.
                /// </summary>
                protected IODataT(IODataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Attaches calculations and checks after the members exist. It must run after
                /// construction, because every line here uses a field set by a constructor or by
                /// SetFields. In each Validator, the first expression is the rule, the second
                /// argument is the message key, and the third expression limits when the rule
                /// applies (null means it always applies).
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // This line and the matching one for IntervalTimeOfLiveBit link the two
                    // intervals in both directions. For example, 0.5 becomes 500 ms, and 500 ms
                    // becomes 0.5 again.
                    this.intervalTimeOfLiveBitInMs.AddExpression("{IntervalTimeOfLiveBit} * 1000.0", calcFactory);
                    // The secondary actual position and force mirror each other: each one's
                    // expression is the other's value. Their validators are also identical.
                    this.secondaryActualValuePosition.AddExpression("{SecondaryActualValueForce}", calcFactory);
                    // When firmware compatibility is checked, secondary actual mode 1 needs the
                    // FHPPSetpointsAndActualValuesExtension feature. With checking turned off, the
                    // leading negation lets any mode pass.
                    this.secondaryActualValuePosition.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesExtension}", "NotSupportedByFirmwareVersion", "{this} == 1", true, calcFactory));
                    this.secondaryActualValuePosition.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.ErrorWarning}", "NotSupportedByFirmwareVersion", "{this} == 2", true, calcFactory));
                    // Looks up the owning axis through GetAxisIndex(this) and combines the primary
                    // nominal position mode with that axis's position measurement index.
                    this.primaryNominalValueResolutionPosition.AddExpression("GetNominalPositionResolution({PrimaryNominalValuePosition}, {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Index})", calcFactory);
                    // The actual force resolution depends on the primary actual force mode and on
                    // the axis's cylinder diameter, DoubleAxis setting and force measurement
                    // index.
                    this.primaryActualValueResolutionForce.AddExpression("GetActualForceResolution({PrimaryActualValueForce}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Index})", calcFactory);
                    // Primary actual mode 2 needs the extension feature, and mode 3 needs the
                    // FHPPSetpointsAndActualValuesEvlelix feature.
                    this.primaryActualValuePosition.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesExtension}", "NotSupportedByFirmwareVersion", "{this} == 2", true, calcFactory));
                    this.primaryActualValuePosition.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix}", "NotSupportedByFirmwareVersion", "{this} == 3", true, calcFactory));
                    // On an axis whose cylinder type is 5, the primary actual position mode must
                    // be 0. The same rule is applied to the primary nominal position below.
                    this.primaryActualValuePosition.AddValidator(new Validator("{this} == 0", "PrimaryValuePositionNotSupportedByDSMI", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 5)", true, calcFactory));
                    this.primaryNominalValueResolutionForce.AddExpression("GetNominalForceResolution({PrimaryNominalValueForce}, {CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}, {CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}, {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Index})", calcFactory);
                    this.intervalTimeOfLiveBit.AddExpression("{IntervalTimeOfLiveBitInMs} / 1000.0", calcFactory);
                    // A non-zero live-bit interval needs the LiveBit device feature, but this is
                    // enforced only while firmware compatibility is checked. A value of 0 always
                    // passes this rule.
                    this.intervalTimeOfLiveBit.AddValidator(new Validator("{Runtime.DeviceSupports.LiveBit} | {this} == 0", "NotSupportedByFirmwareVersionAliveCycleTime", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                    // This range rule has no activation condition, so it applies whatever the
                    // firmware check setting is.
                    this.intervalTimeOfLiveBit.AddValidator(new Validator("{this} == 0 | ({this} >= 0.1 & {this} <= 20.0)", "LimitAliveCycleTime", null, true, calcFactory));
                    // Each secondary nominal value passes its own current value, the other
                    // secondary nominal value and the primary nominal position to
                    // SetSecondaryNominalValue. This makes each one depend on the other.
                    this.secondaryNominalValuePosition.AddExpression("SetSecondaryNominalValue({this}, {SecondaryNominalValueForce}, {PrimaryNominalValuePosition})", calcFactory);
                    this.secondaryNominalValueForce.AddExpression("SetSecondaryNominalValue({this}, {SecondaryNominalValuePosition}, {PrimaryNominalValuePosition})", calcFactory);
                    // A non-zero primary nominal position mode needs the
                    // FHPPSetpointsAndActualValuesEvlelix feature, but only while firmware
                    // compatibility is being checked.
                    this.primaryNominalValuePosition.AddValidator(new Validator("{Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix} | {this} == 0", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                    this.primaryNominalValuePosition.AddValidator(new Validator("{this} == 0", "PrimaryValuePositionNotSupportedByDSMI", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 5)", true, calcFactory));
                    // This check is activated by the firmware check flag in the same way as the
                    // primary nominal position rule above.
                    this.primaryNominalValueForce.AddValidator(new Validator("{Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix} | {this} == 0", "NotSupportedByFirmwareVersion", "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));
                    // Computes the actual position resolution from the primary actual position
                    // mode and the axis's position measurement index.
                    this.primaryActualValueResolutionPosition.AddExpression("GetActualPositionResolution({PrimaryActualValuePosition}, {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Index})", calcFactory);
                    // The primary actual force uses the same mode 2 and mode 3 feature checks as
                    // the primary actual position.
                    this.primaryActualValueForce.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesExtension}", "NotSupportedByFirmwareVersion", "{this} == 2", true, calcFactory));
                    this.primaryActualValueForce.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix}", "NotSupportedByFirmwareVersion", "{this} == 3", true, calcFactory));
                    this.secondaryActualValueForce.AddExpression("{SecondaryActualValuePosition}", calcFactory);
                    this.secondaryActualValueForce.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.FHPPSetpointsAndActualValuesExtension}", "NotSupportedByFirmwareVersion", "{this} == 1", true, calcFactory));
                    this.secondaryActualValueForce.AddValidator(new Validator("!{Runtime.CheckFirmwareCompatibility} | {Runtime.DeviceSupports.ErrorWarning}", "NotSupportedByFirmwareVersion", "{this} == 2", true, calcFactory));
                }
                /// <summary>
                /// Rebinds every typed field to the copied member with the same name. Each key and
                /// each cast type must exactly match what the creating constructor registered.
                /// </summary>
                private void SetFields()
                {
                    this.statusHalt = (TypeStatusHaltT)base.Members["StatusHalt"];
                    this.intervalTimeOfLiveBitInMs = (TypeTimeUnlimitedT)base.Members["IntervalTimeOfLiveBitInMs"];
                    this.intervalTimeOfLiveBit = (TypeTimeUnlimitedT)base.Members["IntervalTimeOfLiveBit"];
                    this.brakeActivation = (TypeBrakeActivationT)base.Members["BrakeActivation"];
                    this.secondaryNominalValuePosition = (TypeSecondaryNominalValuePositionT)base.Members["SecondaryNominalValuePosition"];
                    this.secondaryNominalValueForce = (TypeSecondaryNominalValueForceT)base.Members["SecondaryNominalValueForce"];
                    this.primaryNominalValuePosition = (TypePrimaryNominalValuePositionT)base.Members["PrimaryNominalValuePosition"];
                    this.primaryNominalValueForce = (TypePrimaryNominalValueForceT)base.Members["PrimaryNominalValueForce"];
                    this.primaryNominalValueResolutionPosition = (TypePositionBaseT)base.Members["PrimaryNominalValueResolutionPosition"];
                    this.primaryNominalValueResolutionForce = (TypeForceBaseT)base.Members["PrimaryNominalValueResolutionForce"];
                    this.secondaryActualValuePosition = (TypeSecondaryActualValueT)base.Members["SecondaryActualValuePosition"];
                    this.secondaryActualValueForce = (TypeSecondaryActualValueT)base.Members["SecondaryActualValueForce"];
                    this.primaryActualValuePosition = (TypePrimaryActualValueT)base.Members["PrimaryActualValuePosition"];
                    this.primaryActualValueForce = (TypePrimaryActualValueT)base.Members["PrimaryActualValueForce"];
                    this.primaryActualValueResolutionPosition = (TypePositionBaseT)base.Members["PrimaryActualValueResolutionPosition"];
                    this.primaryActualValueResolutionForce = (TypeForceBaseT)base.Members["PrimaryActualValueResolutionForce"];
                }

                #region - Interface Implementation -
                /// <summary>
                /// The explicit implementations below are the only public way to reach the members.
                /// Each one returns the field bound by a constructor or by SetFields.
                /// </summary>
                TypeStatusHaltT TypeOptionsDataT.IIODataT.StatusHalt => this.statusHalt;

                TypeTimeUnlimitedT TypeOptionsDataT.IIODataT.IntervalTimeOfLiveBitInMs => this.intervalTimeOfLiveBitInMs;

                TypeTimeUnlimitedT TypeOptionsDataT.IIODataT.IntervalTimeOfLiveBit => this.intervalTimeOfLiveBit;

                TypeBrakeActivationT TypeOptionsDataT.IIODataT.BrakeActivation => this.brakeActivation;

                TypeSecondaryNominalValuePositionT TypeOptionsDataT.IIODataT.SecondaryNominalValuePosition => this.secondaryNominalValuePosition;

                TypeSecondaryNominalValueForceT TypeOptionsDataT.IIODataT.SecondaryNominalValueForce => this.secondaryNominalValueForce;

                TypePrimaryNominalValuePositionT TypeOptionsDataT.IIODataT.PrimaryNominalValuePosition => this.primaryNominalValuePosition;

                TypePrimaryNominalValueForceT TypeOptionsDataT.IIODataT.PrimaryNominalValueForce => this.primaryNominalValueForce;

                TypePositionBaseT TypeOptionsDataT.IIODataT.PrimaryNominalValueResolutionPosition => this.primaryNominalValueResolutionPosition;

                TypeForceBaseT TypeOptionsDataT.IIODataT.PrimaryNominalValueResolutionForce => this.primaryNominalValueResolutionForce;

                TypeSecondaryActualValueT TypeOptionsDataT.IIODataT.SecondaryActualValuePosition => this.secondaryActualValuePosition;

                TypeSecondaryActualValueT TypeOptionsDataT.IIODataT.SecondaryActualValueForce => this.secondaryActualValueForce;

                TypePrimaryActualValueT TypeOptionsDataT.IIODataT.PrimaryActualValuePosition => this.primaryActualValuePosition;

                TypePrimaryActualValueT TypeOptionsDataT.IIODataT.PrimaryActualValueForce => this.primaryActualValueForce;

                TypePositionBaseT TypeOptionsDataT.IIODataT.PrimaryActualValueResolutionPosition => this.primaryActualValueResolutionPosition;

                TypeForceBaseT TypeOptionsDataT.IIODataT.PrimaryActualValueResolutionForce => this.primaryActualValueResolutionForce;

                /// <summary>
                /// Returns this instance, which gives interface users the concrete IODataT type.
                /// </summary>
                TypeOptionsDataT.IODataT TypeOptionsDataT.IIODataT.GetVar()
                {
                    return this;
                }
                #endregion
            }

            /// <summary>
            /// Accessor view of the diagnosis group. Each filter or configuration list is paired
            /// with a UIntVar of the matching name, and Messages and GetVar give access to the
            /// messages entry and the concrete group.
            /// </summary>
            public interface IDiagnosisT
            {
                UIntVar DiagnosisEventFilter { get; }
                TypeOptionsDataT.DiagnosisT.IDiagnosisEventFilterListT DiagnosisEventFilterList { get; }

                UIntVar DiagnosisFaultFilter { get; }
                TypeOptionsDataT.DiagnosisT.IDiagnosisFaultFilterListT DiagnosisFaultFilterList { get; }

                UIntVar DiagnosisFaultConfiguration { get; }
                TypeOptionsDataT.DiagnosisT.IDiagnosisFaultConfigurationListT DiagnosisFaultConfigurationList { get; }

                TypeOptionsDataT.DiagnosisT.IMessagesT Messages { get; }

                TypeOptionsDataT.DiagnosisT GetVar();
            }

            /// <summary>
            /// Typed accessor view of IODataT, with one property per member. The secondary actual
            /// position and force share the type TypeSecondaryActualValueT, and the two actual
            /// value modes share TypePrimaryActualValueT.
            /// </summary>
            public interface IIODataT
            {
                CMAXVarsT.TypeStatusHaltT StatusHalt { get; }
                CMAXVarsT.TypeTimeUnlimitedT IntervalTimeOfLiveBitInMs { get; }
                CMAXVarsT.TypeTimeUnlimitedT IntervalTimeOfLiveBit { get; }
                CMAXVarsT.TypeBrakeActivationT BrakeActivation { get; }
                CMAXVarsT.TypeSecondaryNominalValuePositionT SecondaryNominalValuePosition { get; }
                CMAXVarsT.TypeSecondaryNominalValueForceT SecondaryNominalValueForce { get; }
                CMAXVarsT.TypePrimaryNominalValuePositionT PrimaryNominalValuePosition { get; }
                CMAXVarsT.TypePrimaryNominalValueForceT PrimaryNominalValueForce { get; }
                CMAXVarsT.TypePositionBaseT PrimaryNominalValueResolutionPosition { get; }
                CMAXVarsT.TypeForceBaseT PrimaryNominalValueResolutionForce { get; }
                CMAXVarsT.TypeSecondaryActualValueT SecondaryActualValuePosition { get; }
                CMAXVarsT.TypeSecondaryActualValueT SecondaryActualValueForce { get; }
                CMAXVarsT.TypePrimaryActualValueT PrimaryActualValuePosition { get; }
                CMAXVarsT.TypePrimaryActualValueT PrimaryActualValueForce { get; }
                CMAXVarsT.TypePositionBaseT PrimaryActualValueResolutionPosition { get; }
                CMAXVarsT.TypeForceBaseT PrimaryActualValueResolutionForce { get; }

                CMAXVarsT.TypeOptionsDataT.IODataT GetVar();
            }
        }

        public partial class SingleRowT : GenBaseComplexVar, ISingleRowT
        {
            #region - Data -
            /// <summary>
            /// Four string members of a single row, held as editor string variables.
            /// </summary>
            private StringVar entry0;
            private StringVar entry1;
            private StringVar entry2;
            private StringVar entry3;
            #endregion - Data -

        }
    }
}
