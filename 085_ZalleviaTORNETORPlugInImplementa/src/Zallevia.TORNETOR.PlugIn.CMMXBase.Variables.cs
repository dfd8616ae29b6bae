/*
 * Builds the nested, typed variable trees that hold a controller's configuration sections:
 * closed-loop settings, direct mode, jog mode, messages and the position table, plus the accessor
 * contracts for the interface sections. Each class's name constructor creates its children with
 * fixed string keys, registers them with Add, flags which ones save by default and finally sets
 * Fixed. The copy constructors leave the copying to the base class and then call SetFields, which
 * re-binds each typed field to the copied child by the same key. The explicit interface properties
 * hand those fields out, and GetVar returns the instance itself so a caller holding only the
 * interface can reach the concrete class.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : global::Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeControllerT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeControllerT
		{
			public partial class ClosedLoopSettingsT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IClosedLoopSettingsT
			{
				/// <summary>
				/// Backing field for the ExpertMode child. It is assigned twice: by the name
				/// constructor, which creates and registers it, and by SetFields, which re-binds it
				/// after a copy.
				/// </summary>
				private global::Zallevia.EditorSDK.Data.BoolVar expertMode;

				private global::Zallevia.EditorSDK.Data.BoolVar beforeResetUnsupported;

				/// <summary>
				/// The condition and edit-mode children are types defined on the outer
				/// CMMXBaseVarsT, not nested in this class. Like the other complex children, they
				/// receive the varFactory so they can build their own sub-members.
				/// </summary>
				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopSettingsConditionT closedLoopSettingsCondition;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopEditModeT closedLoopEditMode;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.CurrentControlT currentControl;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.SpeedControlT speedControl;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.PositionControlT positionControl;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.DefaultsT defaults;

				/// <summary>
				/// The inertia ratio is held as a StringVar rather than a numeric variable, so any
				/// number it carries arrives as text.
				/// </summary>
				private global::Zallevia.EditorSDK.Data.StringVar inertiaRatio;

				private global::Zallevia.EditorSDK.Data.IntVar adjustmentValue;

				/// <summary>
				/// Creates the full set of ten children for a new instance. Each child is created
				/// with its key, stored in its field and passed to Add in a single expression. The
				/// field and the registered member are therefore the same object, with no later
				/// lookup needed on this path.
				/// </summary>
				public ClosedLoopSettingsT(string name, global::Zallevia.EditorSDK.Data.VariantFactory varFactory)
				: base(name)
				{
					// Sets the container's own default-save flag first. The flags on individual
					// children are set separately further down.
					DefaultSaveData = true;
					this.Add(expertMode = new global::Zallevia.EditorSDK.Data.BoolVar("ExpertMode"));
					this.Add(beforeResetUnsupported = new global::Zallevia.EditorSDK.Data.BoolVar("BeforeResetUnsupported"));
					this.Add(closedLoopSettingsCondition = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopSettingsConditionT("ClosedLoopSettingsCondition", varFactory));
					this.Add(closedLoopEditMode = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopEditModeT("ClosedLoopEditMode", varFactory));
					this.Add(currentControl = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.CurrentControlT("CurrentControl", varFactory));
					this.Add(speedControl = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.SpeedControlT("SpeedControl", varFactory));
					this.Add(positionControl = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.PositionControlT("PositionControl", varFactory));
					this.Add(defaults = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.DefaultsT("Defaults", varFactory));
					this.Add(inertiaRatio = new global::Zallevia.EditorSDK.Data.StringVar("InertiaRatio"));
					this.Add(adjustmentValue = new global::Zallevia.EditorSDK.Data.IntVar("AdjustmentValue"));
					// Only the four scalar children (AdjustmentValue, ExpertMode,
					// BeforeResetUnsupported, InertiaRatio) get DefaultSaveData here. The six
					// complex children keep whatever their own constructors set.
					adjustmentValue.DefaultSaveData = true;
					expertMode.DefaultSaveData = true;
					beforeResetUnsupported.DefaultSaveData = true;
					inertiaRatio.DefaultSaveData = true;
					// Set after the last Add and after the save flags, so the member set is
					// complete before the container is marked fixed.
					this.Fixed = true;
				}

				/// <summary>
				/// Copy constructor. The base constructor copies the member collection, but this
				/// class's typed fields start out null. SetFields must run before any accessor is
				/// used, or the accessors would return null.
				/// </summary>
				public ClosedLoopSettingsT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT source)
				: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Same rebinding as the public copy constructor. beginInit and excludeExpressions
				/// are only forwarded to the base, and this class does not read them.
				/// </summary>
				protected ClosedLoopSettingsT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <inheritdoc />
				protected override void DoInit(global::Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					// Adds no initialisation of its own and passes the calculator factory straight
					// to the base.
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Re-binds every field by looking up Members with the same key strings the name
				/// constructor used, then casting to the field's type. If a key is renamed in one
				/// place but not the other, this step breaks. If a member is replaced with a
				/// different type, the cast throws InvalidCastException.
				/// </summary>
				private void SetFields()
				{
					expertMode = (global::Zallevia.EditorSDK.Data.BoolVar)Members["ExpertMode"];
					beforeResetUnsupported = (global::Zallevia.EditorSDK.Data.BoolVar)Members["BeforeResetUnsupported"];
					closedLoopSettingsCondition = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopSettingsConditionT)Members["ClosedLoopSettingsCondition"];
					closedLoopEditMode = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopEditModeT)Members["ClosedLoopEditMode"];
					// The three control sub-trees are nested types of ClosedLoopSettingsT. They
					// are re-bound by key just like the scalar children.
					currentControl = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.CurrentControlT)Members["CurrentControl"];
					speedControl = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.SpeedControlT)Members["SpeedControl"];
					positionControl = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.PositionControlT)Members["PositionControl"];
					defaults = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT.DefaultsT)Members["Defaults"];
					inertiaRatio = (global::Zallevia.EditorSDK.Data.StringVar)Members["InertiaRatio"];
					// The last of the ten lookups. Its key must match the "AdjustmentValue" name
					// passed to IntVar in the constructor.
					adjustmentValue = (global::Zallevia.EditorSDK.Data.IntVar)Members["AdjustmentValue"];
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.BoolVar IClosedLoopSettingsT.ExpertMode
				{
					// Because this is an explicit interface implementation, the property is
					// reachable only through an IClosedLoopSettingsT reference. It returns the
					// field bound by the constructor or by SetFields.
					get { return expertMode; }
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.BoolVar IClosedLoopSettingsT.BeforeResetUnsupported
				{
					// Returns the same BoolVar instance that sits in Members, so a value written
					// through this accessor shows up in the saved tree.
					get { return beforeResetUnsupported; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeClosedLoopSettingsConditionT IClosedLoopSettingsT.ClosedLoopSettingsCondition
				{
					// Returns the concrete TypeClosedLoopSettingsConditionT field; the interface
					// declares the concrete type, not an interface.
					get { return closedLoopSettingsCondition; }
				}
			}

			/// <summary>
			/// Holds four motion parameters: a base velocity, two accelerations and a jerk. Its
			/// shape mirrors the other nested containers: a building constructor, copy
			/// constructors, SetFields and explicit accessors.
			/// </summary>
			public class DirectModeT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IDirectModeT
			{
				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT baseValue;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT acceleration;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT deceleration;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT jerk;

				public DirectModeT(string name, global::Zallevia.EditorSDK.Data.VariantFactory varFactory)
				: base(name)
				{
					// Only the container is flagged to save by default. None of the four children
					// gets an individual DefaultSaveData setting in this constructor.
					DefaultSaveData = true;
					this.Add(baseValue = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT("BaseValue", varFactory));
					// A single local holds both acceleration-typed children because they share a
					// type. Each Add receives a freshly created instance, so Acceleration and
					// Deceleration end up as two distinct objects under two keys.
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT to;
					this.Add(to = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT("Acceleration", varFactory));
					acceleration = to;
					this.Add(to = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT("Deceleration", varFactory));
					// Deceleration is copied from the local right after its Add. If this
					// assignment were moved past a later reuse of the local, the field would point
					// at the wrong child.
					deceleration = to;
					this.Add(jerk = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT("Jerk", varFactory));
					// Marks the four-member tree fixed once every child has been added.
					this.Fixed = true;
				}

				/// <summary>
				/// Copy constructor. SetFields re-binds the four fields to the copied members by
				/// key.
				/// </summary>
				public DirectModeT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.DirectModeT source)
				: base(source)
				{
					SetFields();
				}

				protected DirectModeT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.DirectModeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
				{
					// The protected copy path runs the same rebinding after forwarding the init
					// and expression flags to the base.
					SetFields();
				}

				/// <summary>
				/// Looks up the four children by the keys used at construction; the Acceleration
				/// and Deceleration keys decide which field gets which instance.
				/// </summary>
				private void SetFields()
				{
					baseValue = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT)Members["BaseValue"];
					acceleration = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT)Members["Acceleration"];
					deceleration = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT)Members["Deceleration"];
					jerk = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT)Members["Jerk"];
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT IDirectModeT.BaseValue
				{
					// Returns the base-value velocity child, typed as TypeVelocityT.
					get { return baseValue; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT IDirectModeT.Acceleration
				{
					get { return acceleration; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT IDirectModeT.Deceleration
				{
					get { return deceleration; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeJerkT IDirectModeT.Jerk
				{
					// The field is the concrete TypeJerkT, but the interface exposes it only as
					// ITypeJerkT, so callers see the narrower contract.
					get { return jerk; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.DirectModeT IDirectModeT.GetVar()
				{
					// Returns the instance itself, letting a caller that holds IDirectModeT reach
					// the concrete DirectModeT and its base-class members.
					return this;
				}
			}

			public partial class InterfaceT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IInterfaceT
			{
				public partial class SynchronisationT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, ISynchronisationT
				{
					/// <inheritdoc />
					global::Zallevia.EditorSDK.Data.BoolVar CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ISynchronisationT.InvertDirection
					{
						// Each explicit ISynchronisationT accessor in this part returns its
						// backing field directly. None of them creates or looks up anything.
						get { return invertDirection; }
					}

					/// <inheritdoc />
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSynchronisationSignalFormT CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ISynchronisationT.SignalForm
					{
						get { return signalForm; }
					}

					/// <inheritdoc />
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSynchronisationInputT CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ISynchronisationT.Input
					{
						get { return input; }
					}

					/// <inheritdoc />
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ISynchronisationT.Gear
					{
						// Gear is exposed through the ITypeGearT interface rather than as a
						// concrete type.
						get { return gear; }
					}

					/// <inheritdoc />
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.SynchronisationT CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ISynchronisationT.GetVar()
					{
						// Same self-return pattern as the other GetVar implementations, typed to
						// SynchronisationT.
						return this;
					}
				}

				/// <summary>
				/// Contract for the analog section. Input and Output are typed by interfaces nested
				/// under AnalogT, and GetVar returns the concrete AnalogT.
				/// </summary>
				public interface IAnalogT
				{
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.AnalogT.IInputT Input { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.AnalogT.IOutputT Output { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.AnalogT GetVar();
				}

				/// <summary>
				/// Contract for the CAN section: a node address as IntVar plus baud rate, protocol
				/// and sync time as dedicated types.
				/// </summary>
				public interface ICanOpenT
				{
					global::Zallevia.EditorSDK.Data.IntVar Address { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeBaudrateT Baudrate { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeCanOpenProtocolT Protocol { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeCyclicTimeT SyncTime { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.CanOpenT GetVar();
				}

				/// <summary>
				/// Same Address shape as the CAN and Profibus contracts, but the baud rate uses a
				/// DeviceNet-specific type. The three Baudrate properties are therefore not
				/// interchangeable.
				/// </summary>
				public interface IDeviceNetT
				{
					global::Zallevia.EditorSDK.Data.IntVar Address { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeBaudrateDeviceNetT Baudrate { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.DeviceNetT GetVar();
				}

				/// <summary>
				/// Contract for the digital section. It has a mode-selection switch and two modes
				/// of the same type (online and offline selection), fourteen input functions Input0
				/// to Input13, and three plain outputs Output1 to Output3. It also has two sync
				/// outputs, one teach output and eight option-card outputs numbered 0 to 7.
				/// </summary>
				public interface IDigitalT
				{
					global::Zallevia.EditorSDK.Data.BoolVar EnableModeSelection { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeInterfaceDigitalModeT SelectedMode { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeInterfaceDigitalModeT SelectedOfflineMode { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input0 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input1 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input2 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input3 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input4 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input5 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input6 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input7 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input8 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input9 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input10 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input11 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input12 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalInputFunctionT Input13 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT Output1 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT Output2 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT Output3 { get; }

					/// <summary>
					/// The sync outputs use TypeDigitalOutFunctionSyncT, a different type from the
					/// plain outputs, while OutputTeach2 below reuses the plain output type.
					/// </summary>
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionSyncT OutputSync1 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionSyncT OutputSync2 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeDigitalOutFunctionT OutputTeach2 { get; }

					/// <summary>
					/// The option-card outputs are exposed as the ITypeDigitalOutOptionCardT
					/// interface, unlike the other outputs, which are concrete types.
					/// </summary>
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard0 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard1 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard2 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard3 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard4 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard5 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard6 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeDigitalOutOptionCardT OutputOptionCard7 { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.DigitalT GetVar();
				}

				/// <summary>
				/// Contract for the factor group: an enable flag, a unit, three exponents sharing
				/// TypeFactorGroupExponentT, a gear interface, and position, velocity and
				/// acceleration values sharing ITypeFactorExponentT.
				/// </summary>
				public interface IFactorsT
				{
					global::Zallevia.EditorSDK.Data.BoolVar Enabled { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorGroupUnitT Unit { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorGroupExponentT ExponentPosition { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorGroupExponentT ExponentVelocity { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorGroupExponentT ExponentAcceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorGroupGearT Gear { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT Position { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT Velocity { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT Acceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.FactorsT GetVar();
				}

				/// <summary>
				/// Contract for the Profibus section: an IntVar address and a Profibus-specific
				/// baud rate type.
				/// </summary>
				public interface IProfibusT
				{
					global::Zallevia.EditorSDK.Data.IntVar Address { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeBaudrateProfibusT Baudrate { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.ProfibusT GetVar();
				}

				/// <summary>
				/// Contract for setpoint selection. Speed and torque setpoints share one function
				/// type, and a ramp flag and ramp connections go with four accelerations. These
				/// four are split by sign (positive and negative) and by direction of change
				/// (acceleration and deceleration).
				/// </summary>
				public interface ISetpointSelectionT
				{
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSetpointFunctionT SpeedSetpoint { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSetpointFunctionT TorqueSetpoint { get; }

					global::Zallevia.EditorSDK.Data.BoolVar RampEnabled { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeInterfaceRampConnectionsT RampConnections { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT PositiveAcceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT PositiveDeceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT NegativeAcceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT NegativeDeceleration { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.SetpointSelectionT GetVar();
				}

				/// <summary>
				/// Contract for the synchronisation section, which SynchronisationT above
				/// implements. It covers increments, zero-pulse suppression, direction inversion,
				/// signal form, input selection and a gear interface.
				/// </summary>
				public interface ISynchronisationT
				{
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSynchronisationIncrementsT NumberOfIncrements { get; }

					global::Zallevia.EditorSDK.Data.BoolVar SuppressZeroPulse { get; }

					global::Zallevia.EditorSDK.Data.BoolVar InvertDirection { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSynchronisationSignalFormT SignalForm { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeSynchronisationInputT Input { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT Gear { get; }

					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.InterfaceT.SynchronisationT GetVar();
				}
			}

			/// <summary>
			/// Holds the jog parameters: two velocities, an acceleration and a deceleration, a
			/// jerk, a slow-moving time and a switching time.
			/// </summary>
			public class JogModeT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IJogModeT
			{
				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT velocity1;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT velocity2;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT acceleration;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT deceleration;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT jerk;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeTimeT slowMovingTime;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJogSwitchingTimeT switchingTime;

				public JogModeT(string name, global::Zallevia.EditorSDK.Data.VariantFactory varFactory)
				: base(name)
				{
					// Only the container's own default-save flag is set. None of the seven
					// children is flagged individually.
					DefaultSaveData = true;
					// Two locals are used because the velocities and the accelerations have
					// different types. Each local is reused for its pair, and its field is
					// assigned straight after each Add.
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT to;
					this.Add(to = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT("Velocity1", varFactory));
					velocity1 = to;
					this.Add(to = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT("Velocity2", varFactory));
					velocity2 = to;
					global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT to1;
					this.Add(to1 = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT("Acceleration", varFactory));
					acceleration = to1;
					this.Add(to1 = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT("Deceleration", varFactory));
					deceleration = to1;
					// From here on the remaining three children are assigned inline, as in the
					// other constructors, since each type occurs only once.
					this.Add(jerk = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT("Jerk", varFactory));
					this.Add(slowMovingTime = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeTimeT("SlowMovingTime", varFactory));
					this.Add(switchingTime = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJogSwitchingTimeT("SwitchingTime", varFactory));
					// Set after all seven Adds so the jog tree is complete before it is marked
					// fixed.
					this.Fixed = true;
				}

				/// <summary>
				/// Copy constructor. SetFields restores all seven fields from the copied members.
				/// </summary>
				public JogModeT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.JogModeT source)
				: base(source)
				{
					SetFields();
				}

				protected JogModeT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.JogModeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
				{
					// The protected copy path also ends in SetFields, so both copy paths leave the
					// fields bound.
					SetFields();
				}

				/// <summary>
				/// Re-binds the seven jog fields by key. The Velocity1/Velocity2 and
				/// Acceleration/Deceleration keys decide which of the same-typed fields receives
				/// which child.
				/// </summary>
				private void SetFields()
				{
					velocity1 = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT)Members["Velocity1"];
					velocity2 = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT)Members["Velocity2"];
					acceleration = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT)Members["Acceleration"];
					deceleration = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT)Members["Deceleration"];
					jerk = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJerkT)Members["Jerk"];
					slowMovingTime = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeTimeT)Members["SlowMovingTime"];
					switchingTime = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJogSwitchingTimeT)Members["SwitchingTime"];
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT IJogModeT.Velocity1
				{
					get { return velocity1; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT IJogModeT.Velocity2
				{
					get { return velocity2; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT IJogModeT.Acceleration
				{
					get { return acceleration; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT IJogModeT.Deceleration
				{
					get { return deceleration; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeJerkT IJogModeT.Jerk
				{
					// Exposed as ITypeJerkT, matching DirectModeT's Jerk accessor.
					get { return jerk; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeTimeT IJogModeT.SlowMovingTime
				{
					get { return slowMovingTime; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeJogSwitchingTimeT IJogModeT.SwitchingTime
				{
					// Returns the switching-time child, which has its own TypeJogSwitchingTimeT
					// type instead of the general TypeTimeT used by SlowMovingTime.
					get { return switchingTime; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.JogModeT IJogModeT.GetVar()
				{
					// Self-return so an IJogModeT holder can reach the concrete JogModeT.
					return this;
				}
			}

			/// <summary>
			/// Holds the message configuration: a configuration list and four 64-bit LongVar fields
			/// named as priority and warning bitfields.
			/// </summary>
			public class MessagesT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IMessagesT
			{
				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeErrorMessageconfigurationListT list;

				private global::Zallevia.EditorSDK.Data.LongVar errorBitfieldPriority0;

				private global::Zallevia.EditorSDK.Data.LongVar errorBitfieldPriority1;

				private global::Zallevia.EditorSDK.Data.LongVar errorBitfieldWarn0;

				private global::Zallevia.EditorSDK.Data.LongVar errorBitfieldWarn1;

				public MessagesT(string name, global::Zallevia.EditorSDK.Data.VariantFactory varFactory)
				: base(name)
				{
					// The container is flagged to save by default before its five children are
					// added.
					DefaultSaveData = true;
					this.Add(list = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeErrorMessageconfigurationListT("List", varFactory));
					// One LongVar local is reused for all four bitfields. Each field is copied
					// from it straight after its Add, while it still holds the instance just
					// added.
					global::Zallevia.EditorSDK.Data.LongVar to;
					this.Add(to = new global::Zallevia.EditorSDK.Data.LongVar("ErrorBitfieldPriority0"));
					errorBitfieldPriority0 = to;
					this.Add(to = new global::Zallevia.EditorSDK.Data.LongVar("ErrorBitfieldPriority1"));
					errorBitfieldPriority1 = to;
					this.Add(to = new global::Zallevia.EditorSDK.Data.LongVar("ErrorBitfieldWarn0"));
					errorBitfieldWarn0 = to;
					this.Add(to = new global::Zallevia.EditorSDK.Data.LongVar("ErrorBitfieldWarn1"));
					errorBitfieldWarn1 = to;
					// All four bitfields are flagged after the last Add, in an order different
					// from the Add order. The List child is not flagged here.
					errorBitfieldWarn1.DefaultSaveData = true;
					errorBitfieldPriority0.DefaultSaveData = true;
					errorBitfieldPriority1.DefaultSaveData = true;
					errorBitfieldWarn0.DefaultSaveData = true;
					// Set last, after the flags on the bitfields.
					this.Fixed = true;
				}

				public MessagesT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.MessagesT source)
				: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Both copy paths end in SetFields, so the five fields point at the copied members
				/// and not at the source's.
				/// </summary>
				protected MessagesT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.MessagesT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <inheritdoc />
				protected override void DoInit(global::Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					// Passes the calculator factory to the base and adds nothing.
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Looks up the list and the four bitfields by key and casts each one. The list is
				/// cast to its concrete type here, though it is exposed as an interface.
				/// </summary>
				private void SetFields()
				{
					list = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeErrorMessageconfigurationListT)Members["List"];
					errorBitfieldPriority0 = (global::Zallevia.EditorSDK.Data.LongVar)Members["ErrorBitfieldPriority0"];
					errorBitfieldPriority1 = (global::Zallevia.EditorSDK.Data.LongVar)Members["ErrorBitfieldPriority1"];
					errorBitfieldWarn0 = (global::Zallevia.EditorSDK.Data.LongVar)Members["ErrorBitfieldWarn0"];
					errorBitfieldWarn1 = (global::Zallevia.EditorSDK.Data.LongVar)Members["ErrorBitfieldWarn1"];
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeErrorMessageconfigurationListT IMessagesT.List
				{
					// List is exposed as ITypeErrorMessageconfigurationListT, not as the concrete
					// type stored in the field.
					get { return list; }
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.LongVar IMessagesT.ErrorBitfieldPriority0
				{
					get { return errorBitfieldPriority0; }
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.LongVar IMessagesT.ErrorBitfieldPriority1
				{
					get { return errorBitfieldPriority1; }
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.LongVar IMessagesT.ErrorBitfieldWarn0
				{
					get { return errorBitfieldWarn0; }
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.LongVar IMessagesT.ErrorBitfieldWarn1
				{
					get { return errorBitfieldWarn1; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.MessagesT IMessagesT.GetVar()
				{
					// Self-return typed to MessagesT.
					return this;
				}
			}

			/// <summary>
			/// Holds the position table: a modified flag plus a position list and a profile list.
			/// </summary>
			public class PositionTableT : global::Zallevia.EditorSDK.Data.GenBaseComplexVar, IPositionTableT
			{
				private global::Zallevia.EditorSDK.Data.BoolVar positionTableModified;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionListT positionList;

				private global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeProfileListT profileList;

				public PositionTableT(string name, global::Zallevia.EditorSDK.Data.VariantFactory varFactory)
				: base(name)
				{
					// The container is flagged before its three children are added, as in the
					// other classes.
					DefaultSaveData = true;
					this.Add(positionTableModified = new global::Zallevia.EditorSDK.Data.BoolVar("PositionTableModified"));
					this.Add(positionList = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionListT("PositionList", varFactory));
					this.Add(profileList = new global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeProfileListT("ProfileList", varFactory));
					// Only the flag is marked to save by default; the two lists keep their own
					// settings.
					positionTableModified.DefaultSaveData = true;
					// The flag alone gets SaveModes.Short. The lists and the container keep their
					// default save mode.
					positionTableModified.SaveMode = global::Zallevia.EditorSDK.Data.Variable.SaveModes.Short;
					// Marks the three-member table fixed after both lists and the flag are in
					// place.
					this.Fixed = true;
				}

				public PositionTableT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.PositionTableT source)
				: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// The protected copy path forwards init and expression options, then re-binds the
				/// three fields.
				/// </summary>
				protected PositionTableT(global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.PositionTableT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				/// <inheritdoc />
				protected override void DoInit(global::Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					// Delegates straight to the base initialisation.
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Restores the flag and both lists by the keys used at construction.
				/// </summary>
				private void SetFields()
				{
					positionTableModified = (global::Zallevia.EditorSDK.Data.BoolVar)Members["PositionTableModified"];
					positionList = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionListT)Members["PositionList"];
					profileList = (global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeProfileListT)Members["ProfileList"];
				}

				/// <inheritdoc />
				global::Zallevia.EditorSDK.Data.BoolVar IPositionTableT.PositionTableModified
				{
					get { return positionTableModified; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypePositionListT IPositionTableT.PositionList
				{
					// The position list is exposed as ITypePositionListT; callers through the
					// interface do not see the concrete TypePositionListT.
					get { return positionList; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeProfileListT IPositionTableT.ProfileList
				{
					// The profile list is likewise exposed through its interface,
					// ITypeProfileListT.
					get { return profileList; }
				}

				/// <inheritdoc />
				global::Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeControllerT.PositionTableT IPositionTableT.GetVar()
				{
					// Returns this, typed to PositionTableT, for callers that hold
					// IPositionTableT.
					return this;
				}
			}
		}
	}
}
