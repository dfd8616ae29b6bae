/*
 * Defines editor parameter variables nested in CMMXBaseVarsT: several integer variables whose
 * allowed values come from an enum, two composite row variables for a position list and a profile
 * list, and a bounded synchronisation increment count. Each enum-backed variable builds a ParaEnum
 * that maps a display key to the enum's integer in its named constructor, and most of them
 * register an IsEnumValue validator in DoInit. The row variables add named children in their named
 * constructor, then mark themselves Fixed. Their copy constructors rebind the private fields by
 * looking up those same names in Members, so the names used in Add and SetFields must stay
 * identical. Typed Value properties cast the stored int to the enum, and IntValue exposes the raw
 * int.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeDigitalOutOptionCardT : GenBaseComplexVar, ITypeDigitalOutOptionCardT
		{
			/// <summary>
			/// Explicit interface implementations hand the existing child variables to
			/// ITypeDigitalOutOptionCardT callers without widening the public surface of the class.
			/// </summary>
			TypeDigitalOutFunctionT ITypeDigitalOutOptionCardT.Function
			{
				get { return this.function; }
			}

			BoolVar ITypeDigitalOutOptionCardT.OtherAxis
			{
				get { return this.otherAxis; }
			}

			/// <summary>
			/// Returns this instance so that code holding only the interface can reach the concrete
			/// variable type.
			/// </summary>
			TypeDigitalOutOptionCardT ITypeDigitalOutOptionCardT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// Integer parameter restricted to the homing direction enum; unlike the other enum types
		/// in this file it also gets an initial value in its constructor.
		/// </summary>
		public class TypeAxisHomingDirectionT : IntVar
		{
			public TypeAxisHomingDirectionT(string name, VariantFactory varFactory)
			: base(name)
			{
				// The named constructor builds the allowed entries once; the copy constructors
				// below rely on the base copy and add nothing of their own.
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("Axis_Homing_Direction_Positive", (int)AxisHomingDirectionEnum.Positive);
				enumEntries.Add("Axis_Homing_Direction_Negative", (int)AxisHomingDirectionEnum.Negative);
				// The whole ParaEnum is assigned only after all entries are added, so EnumEntries
				// never holds a partial list.
				EnumEntries = enumEntries;

				// The initial value is passed to SetValue as the decimal string of the Negative
				// member, with a null second argument. No other enum type in this file calls
				// SetValue in its constructor.
				SetValue(((int)(AxisHomingDirectionEnum.Negative)).ToString(), null);
			}

			public TypeAxisHomingDirectionT(TypeAxisHomingDirectionT source)
				: base(source)
			{
			}

			protected TypeAxisHomingDirectionT(TypeAxisHomingDirectionT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Base initialisation runs first, then the validator is attached. Its arguments are
			/// the check expression IsEnumValue(this), the message key InvalidSelection, a
			/// condition expression that negates Cmmx.Configuration.DeactivateValidator, a flag,
			/// and the calculator factory.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Hides the int Value of IntVar. The cast does no range check, so a stored int that
			/// matches no member comes back as an unnamed enum value instead of throwing.
			/// </summary>
			public new AxisHomingDirectionEnum Value
			{
				get { return (AxisHomingDirectionEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			/// <summary>
			/// Gives callers the raw int without a cast. A value written here bypasses the enum
			/// type, and only the validator reports it if it is not an entry.
			/// </summary>
			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Homing destination selector with six entries. No SetValue call appears here, so its
		/// starting value is whatever IntVar starts with.
		/// </summary>
		public class TypeAxisHomingDestinationT : IntVar
		{
			public TypeAxisHomingDestinationT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				// Each entry pairs a display key with the integer of the matching enum member. The
				// key is what the editor lists, and the integer is what gets stored.
				enumEntries.Add("Axis_Homing_Destination_LimitSwitch", (int)AxisHomingDestinationEnum.LimitSwitch);
				enumEntries.Add("Axis_Homing_Destination_Block", (int)AxisHomingDestinationEnum.Block);
				enumEntries.Add("Axis_Homing_Destination_ActualPosition", (int)AxisHomingDestinationEnum.ActualPosition);
				enumEntries.Add("Axis_Homing_Destination_LimitSwitchWithZeroPulse", (int)AxisHomingDestinationEnum.LimitSwitchWithZeroPulse);
				enumEntries.Add("Axis_Homing_Destination_BlockWithZeroPulse", (int)AxisHomingDestinationEnum.BlockWithZeroPulse);
				enumEntries.Add("Axis_Homing_Destination_ZeroPulse", (int)AxisHomingDestinationEnum.ZeroPulse);
				EnumEntries = enumEntries;
			}

			public TypeAxisHomingDestinationT(TypeAxisHomingDestinationT source)
				: base(source)
			{
			}

			protected TypeAxisHomingDestinationT(TypeAxisHomingDestinationT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Same typed access pattern as the direction type: get casts the base int, and set
			/// stores the enum's integer.
			/// </summary>
			public new AxisHomingDestinationEnum Value
			{
				get { return (AxisHomingDestinationEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Homing method selector that combines destination and direction into eleven entries,
		/// including positive and negative variants of each zero-pulse method.
		/// </summary>
		public class TypeAxisHomingMethodT : IntVar
		{
			public TypeAxisHomingMethodT(string name, VariantFactory varFactory)
			: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("Axis_Homing_Method_LimitSwitchPositive", (int)AxisHomingMethodEnum.LimitSwitchPositive);
				enumEntries.Add("Axis_Homing_Method_LimitSwitchNegative", (int)AxisHomingMethodEnum.LimitSwitchNegative);
				enumEntries.Add("Axis_Homing_Method_BlockPositive", (int)AxisHomingMethodEnum.BlockPositive);
				enumEntries.Add("Axis_Homing_Method_BlockNegative", (int)AxisHomingMethodEnum.BlockNegative);
				enumEntries.Add("Axis_Homing_Method_ActualPosition", (int)AxisHomingMethodEnum.ActualPosition);
				enumEntries.Add("Axis_Homing_Method_LimitSwitchWithZeroPulsePositive", (int)AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive);
				enumEntries.Add("Axis_Homing_Method_LimitSwitchWithZeroPulseNegative", (int)AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative);
				enumEntries.Add("Axis_Homing_Method_BlockWithZeroPulsePositive", (int)AxisHomingMethodEnum.BlockWithZeroPulsePositive);
				enumEntries.Add("Axis_Homing_Method_BlockWithZeroPulseNegative", (int)AxisHomingMethodEnum.BlockWithZeroPulseNegative);
				enumEntries.Add("Axis_Homing_Method_ZeroPulsePositive", (int)AxisHomingMethodEnum.ZeroPulsePositive);
				enumEntries.Add("Axis_Homing_Method_ZeroPulseNegative", (int)AxisHomingMethodEnum.ZeroPulseNegative);
				EnumEntries = enumEntries;
			}

			public TypeAxisHomingMethodT(TypeAxisHomingMethodT source)
				: base(source)
			{
			}

			protected TypeAxisHomingMethodT(TypeAxisHomingMethodT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// The typed getter casts without checking, so an out-of-list int read through IntValue
			/// appears here as an unnamed enum value.
			/// </summary>
			public new AxisHomingMethodEnum Value
			{
				get { return (AxisHomingMethodEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Positioning mode selector with three entries: absolute, relative to nominal, and
		/// relative to actual.
		/// </summary>
		public class TypePositioningModeT : IntVar
		{
			public TypePositioningModeT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("PositioningModeAbsolute", (int)PositioningModeEnum.Absolute);
				enumEntries.Add("PositioningModeRelativeNominal", (int)PositioningModeEnum.RelativeNominal);
				enumEntries.Add("PositioningModeRelativeActual", (int)PositioningModeEnum.RelativeActual);
				EnumEntries = enumEntries;
			}

			public TypePositioningModeT(TypePositioningModeT source)
				: base(source)
			{
			}

			protected TypePositioningModeT(TypePositioningModeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the same IsEnumValue validator with the same deactivation condition that the
			/// other enum types use.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public new PositioningModeEnum Value
			{
				get { return (PositioningModeEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Selects what happens when a start arrives during positioning: ignore, delay or
		/// interrupt.
		/// </summary>
		public class TypeStartDuringPositioningT : IntVar
		{
			public TypeStartDuringPositioningT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("StartDuringPositioningIgnore", (int)StartDuringPositioningEnum.Ignore);
				enumEntries.Add("StartDuringPositioningDelay", (int)StartDuringPositioningEnum.Delay);
				enumEntries.Add("StartDuringPositioningInterrupt", (int)StartDuringPositioningEnum.Interrupt);
				EnumEntries = enumEntries;
			}

			public TypeStartDuringPositioningT(TypeStartDuringPositioningT source)
				: base(source)
			{
			}

			protected TypeStartDuringPositioningT(TypeStartDuringPositioningT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public new StartDuringPositioningEnum Value
			{
				get { return (StartDuringPositioningEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Course program command selector with eight entries. Its stored int is also read by the
		/// CourseProgramPosition validator of a position row.
		/// </summary>
		public class TypeCourseProgramCommandT : IntVar
		{
			public TypeCourseProgramCommandT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("CourseProgramCommandEndOfProgram", (int)CourseProgramCommandEnum.EndOfProgram);
				enumEntries.Add("CourseProgramCommandMotionComplete", (int)CourseProgramCommandEnum.MotionComplete);
				enumEntries.Add("CourseProgramCommandHalt", (int)CourseProgramCommandEnum.Halt);
				enumEntries.Add("CourseProgramCommandTime", (int)CourseProgramCommandEnum.Time);
				enumEntries.Add("CourseProgramCommandRisingNextImmediate", (int)CourseProgramCommandEnum.RisingNextImmediate);
				enumEntries.Add("CourseProgramCommandFallingNextImmediate", (int)CourseProgramCommandEnum.FallingNextImmediate);
				enumEntries.Add("CourseProgramCommandRisingNext", (int)CourseProgramCommandEnum.RisingNext);
				enumEntries.Add("CourseProgramCommandFallingNext", (int)CourseProgramCommandEnum.FallingNext);
				EnumEntries = enumEntries;
			}

			public TypeCourseProgramCommandT(TypeCourseProgramCommandT source)
				: base(source)
			{
			}

			protected TypeCourseProgramCommandT(TypeCourseProgramCommandT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public new CourseProgramCommandEnum Value
			{
				get { return (CourseProgramCommandEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Two-entry selector for the course program next step, keyed CourseProgramNext1 and
		/// CourseProgramNext2.
		/// </summary>
		public class TypeCourseProgramNextT : IntVar
		{
			public TypeCourseProgramNextT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("CourseProgramNext1", (int)CourseProgramNextEnum.Entry1);
				enumEntries.Add("CourseProgramNext2", (int)CourseProgramNextEnum.Entry2);
				EnumEntries = enumEntries;
			}

			public TypeCourseProgramNextT(TypeCourseProgramNextT source)
				: base(source)
			{
			}

			protected TypeCourseProgramNextT(TypeCourseProgramNextT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public new CourseProgramNextEnum Value
			{
				get { return (CourseProgramNextEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// Profile selector with eight entries whose display keys are the digits 0 to 7 rather than
		/// the resource-style names the other selectors use.
		/// </summary>
		public class TypeSelectedProfileT : IntVar
		{
			public TypeSelectedProfileT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				// The display key and the stored integer are separate inputs to Add. The key "0"
				// is bound to whatever integer Entry0 has, not parsed from the text.
				enumEntries.Add("0", (int)SelectedProfileEnum.Entry0);
				enumEntries.Add("1", (int)SelectedProfileEnum.Entry1);
				enumEntries.Add("2", (int)SelectedProfileEnum.Entry2);
				enumEntries.Add("3", (int)SelectedProfileEnum.Entry3);
				enumEntries.Add("4", (int)SelectedProfileEnum.Entry4);
				enumEntries.Add("5", (int)SelectedProfileEnum.Entry5);
				enumEntries.Add("6", (int)SelectedProfileEnum.Entry6);
				enumEntries.Add("7", (int)SelectedProfileEnum.Entry7);
				EnumEntries = enumEntries;
			}

			public TypeSelectedProfileT(TypeSelectedProfileT source)
				: base(source)
			{
			}

			protected TypeSelectedProfileT(TypeSelectedProfileT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public new SelectedProfileEnum Value
			{
				get { return (SelectedProfileEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = value; }
			}
		}

		/// <summary>
		/// One row of the position list. It groups mode, target position, profile, course program
		/// fields, a comment and a display flag as named child variables.
		/// </summary>
		public class PositionListItemT : GenBaseComplexVar, IPositionListItemT
		{
			/// <summary>
			/// These fields cache the child variables for the explicit interface getters. The named
			/// constructor sets them directly, and the copy constructors set them through
			/// SetFields.
			/// </summary>
			private TypePositioningModeT mode;
			private TypePositionTablePositionT position;
			private TypeSelectedProfileT profile;
			private TypeCourseProgramCommandT courseProgramCommand;
			private IntVar courseProgramPosition;
			private TypeCourseProgramNextT courseProgramNext;
			private StringVar comment;
			private BoolVar displayEnable;

			public PositionListItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				// Each child is created, stored in its field and added in a single expression. The
				// literal name given here is the key SetFields later uses to find it again.
				Add(mode = new TypePositioningModeT("Mode", varFactory));
				Add(position = new TypePositionTablePositionT("Position", varFactory));
				Add(profile = new TypeSelectedProfileT("Profile", varFactory));
				Add(courseProgramCommand = new TypeCourseProgramCommandT("CourseProgramCommand", varFactory));
				Add(courseProgramPosition = new IntVar("CourseProgramPosition"));
				Add(courseProgramNext = new TypeCourseProgramNextT("CourseProgramNext", varFactory));
				Add(comment = new StringVar("Comment"));
				Add(displayEnable = new BoolVar("DisplayEnable"));
				// The plain IntVar, StringVar and BoolVar children are given DefaultSaveData after
				// they are created; the enum-backed children shown in this file set it in their
				// own constructors.
				courseProgramPosition.DefaultSaveData = true;
				displayEnable.DefaultSaveData = true;
				comment.DefaultSaveData = true;

				// Fixed is set only after every child has been added, so all eight members are
				// present when it takes effect.
				Fixed = true;
			}

			public PositionListItemT(PositionListItemT source)
				: base(source)
			{
				// The copy constructor does not assign the fields, so without SetFields they would
				// stay null. The getters would then return null instead of the copy's own
				// children.
				this.SetFields();
			}

			/// <summary>
			/// The protected copy overload passes beginInit and excludeExpressions through to the
			/// base and rebinds the fields in the same way.
			/// </summary>
			protected PositionListItemT(PositionListItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// Attaches a validator to CourseProgramPosition requiring a value from 1 to 63
				// inclusive. Its condition also references CourseProgramCommand != 0, so with
				// command 0 the position is not checked. With a nonzero command, 0 and 64 fail
				// while 1 and 63 pass.
				this.courseProgramPosition.AddValidator(new Validator("this >= 1 & this <= 63", "LimitCourseProgramPosition", "!{Cmmx.Configuration.DeactivateValidator} & ({CourseProgramCommand} != 0)", true, calcFactory));
			}

			/// <summary>
			/// Each lookup is cast to the field's exact type. If a member under one of these names
			/// had a different type, the cast would throw InvalidCastException.
			/// </summary>
			private void SetFields()
			{
				this.mode = (TypePositioningModeT)this.Members["Mode"];
				this.position = (TypePositionTablePositionT)this.Members["Position"];
				this.profile = (TypeSelectedProfileT)this.Members["Profile"];
				this.courseProgramCommand = (TypeCourseProgramCommandT)this.Members["CourseProgramCommand"];
				this.courseProgramPosition = (IntVar)this.Members["CourseProgramPosition"];
				this.courseProgramNext = (TypeCourseProgramNextT)this.Members["CourseProgramNext"];
				this.comment = (StringVar)this.Members["Comment"];
				this.displayEnable = (BoolVar)this.Members["DisplayEnable"];
			}

			/// <summary>
			/// Interface access for the row. Each getter returns the cached child, so it reflects
			/// any rebinding done by SetFields.
			/// </summary>
			TypePositioningModeT IPositionListItemT.Mode
			{
				get { return this.mode; }
			}

			TypePositionTablePositionT IPositionListItemT.Position
			{
				get { return this.position; }
			}

			TypeSelectedProfileT IPositionListItemT.Profile
			{
				get { return this.profile; }
			}

			TypeCourseProgramCommandT IPositionListItemT.CourseProgramCommand
			{
				get { return this.courseProgramCommand; }
			}

			IntVar IPositionListItemT.CourseProgramPosition
			{
				get { return this.courseProgramPosition; }
			}

			TypeCourseProgramNextT IPositionListItemT.CourseProgramNext
			{
				get { return this.courseProgramNext; }
			}

			StringVar IPositionListItemT.Comment
			{
				get { return this.comment; }
			}

			BoolVar IPositionListItemT.DisplayEnable
			{
				get { return this.displayEnable; }
			}

			/// <summary>
			/// Returns the row itself so that interface holders can reach members outside
			/// IPositionListItemT.
			/// </summary>
			PositionListItemT IPositionListItemT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// One row of the profile list. Velocity, acceleration, deceleration and jerk each sit
		/// beside a BoolVar named Default plus the quantity, followed by course program time, start
		/// delay, start behaviour, final velocity and a comment.
		/// </summary>
		public class ProfileListItemT : GenBaseComplexVar, IProfileListItemT
		{
			private TypeVelocityT velocity;
			private BoolVar defaultVelocity;
			private TypeAccelerationT acceleration;
			private BoolVar defaultAcceleration;
			private TypeAccelerationT deceleration;
			private BoolVar defaultDeceleration;
			private TypeJerkT jerk;
			private BoolVar defaultJerk;
			private TypeCourseProgramTimeT courseProgramTime;
			private TypeStartDelayT startDelay;
			private TypeStartDuringPositioningT startDuringPositioning;
			private TypeEndVelocityT finalVelocity;
			private StringVar comment;

			public ProfileListItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				// Acceleration and deceleration share the type TypeAccelerationT and differ only
				// by member name, so SetFields must keep "Acceleration" and "Deceleration" apart.
				Add(this.velocity = new TypeVelocityT("Velocity", varFactory));
				Add(defaultVelocity = new BoolVar("DefaultVelocity"));
				Add(acceleration = new TypeAccelerationT("Acceleration", varFactory));
				Add(defaultAcceleration = new BoolVar("DefaultAcceleration"));
				Add(deceleration = new TypeAccelerationT("Deceleration", varFactory));
				Add(defaultDeceleration = new BoolVar("DefaultDeceleration"));
				Add(jerk = new TypeJerkT("Jerk", varFactory));
				Add(defaultJerk = new BoolVar("DefaultJerk"));
				Add(courseProgramTime = new TypeCourseProgramTimeT("CourseProgramTime", varFactory));
				Add(startDelay = new TypeStartDelayT("StartDelay", varFactory));
				Add(startDuringPositioning = new TypeStartDuringPositioningT("StartDuringPositioning", varFactory));
				Add(finalVelocity = new TypeEndVelocityT("FinalVelocity", varFactory));
				Add(comment = new StringVar("Comment"));
				// DefaultSaveData is set here on the four default flags and the comment, which are
				// plain variables; the other children are specialised types.
				defaultAcceleration.DefaultSaveData = true;
				defaultDeceleration.DefaultSaveData = true;
				defaultVelocity.DefaultSaveData = true;
				defaultJerk.DefaultSaveData = true;
				comment.DefaultSaveData = true;

				// Fixed is set as the last step, after all thirteen children are added.
				Fixed = true;
			}

			public ProfileListItemT(ProfileListItemT source)
				: base(source)
			{
				// As in the position row, the copied members are rebound to the fields; otherwise
				// every interface getter would return null.
				this.SetFields();
			}

			protected ProfileListItemT(ProfileListItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}

			/// <summary>
			/// Runs only the base initialisation; the row adds no cross-member validator, unlike
			/// PositionListItemT.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Thirteen lookups, one per Add in the named constructor. Adding a child there without
			/// a matching lookup here leaves that field null on copies.
			/// </summary>
			private void SetFields()
			{
				this.velocity = (TypeVelocityT)this.Members["Velocity"];
				this.defaultVelocity = (BoolVar)this.Members["DefaultVelocity"];
				this.acceleration = (TypeAccelerationT)this.Members["Acceleration"];
				this.defaultAcceleration = (BoolVar)this.Members["DefaultAcceleration"];
				this.deceleration = (TypeAccelerationT)this.Members["Deceleration"];
				this.defaultDeceleration = (BoolVar)this.Members["DefaultDeceleration"];
				this.jerk = (TypeJerkT)this.Members["Jerk"];
				this.defaultJerk = (BoolVar)this.Members["DefaultJerk"];
				this.courseProgramTime = (TypeCourseProgramTimeT)this.Members["CourseProgramTime"];
				this.startDelay = (TypeStartDelayT)this.Members["StartDelay"];
				this.startDuringPositioning = (TypeStartDuringPositioningT)this.Members["StartDuringPositioning"];
				this.finalVelocity = (TypeEndVelocityT)this.Members["FinalVelocity"];
				this.comment = (StringVar)this.Members["Comment"];
			}

			TypeVelocityT IProfileListItemT.Velocity
			{
				get { return this.velocity; }
			}

			BoolVar IProfileListItemT.DefaultVelocity
			{
				get { return this.defaultVelocity; }
			}

			TypeAccelerationT IProfileListItemT.Acceleration
			{
				get { return this.acceleration; }
			}

			BoolVar IProfileListItemT.DefaultAcceleration
			{
				get { return this.defaultAcceleration; }
			}

			TypeAccelerationT IProfileListItemT.Deceleration
			{
				get { return this.deceleration; }
			}

			BoolVar IProfileListItemT.DefaultDeceleration
			{
				get { return this.defaultDeceleration; }
			}

			/// <summary>
			/// Jerk is exposed through the ITypeJerkT interface type, while the other quantities
			/// are returned as their concrete types.
			/// </summary>
			ITypeJerkT IProfileListItemT.Jerk
			{
				get { return this.jerk; }
			}

			BoolVar IProfileListItemT.DefaultJerk
			{
				get { return this.defaultJerk; }
			}

			TypeCourseProgramTimeT IProfileListItemT.CourseProgramTime
			{
				get { return this.courseProgramTime; }
			}

			TypeStartDelayT IProfileListItemT.StartDelay
			{
				get { return this.startDelay; }
			}

			TypeStartDuringPositioningT IProfileListItemT.StartDuringPositioning
			{
				get { return this.startDuringPositioning; }
			}

			TypeEndVelocityT IProfileListItemT.FinalVelocity
			{
				get { return this.finalVelocity; }
			}

			StringVar IProfileListItemT.Comment
			{
				get { return this.comment; }
			}

			/// <summary>
			/// Returns the row instance for callers that need the concrete ProfileListItemT.
			/// </summary>
			ProfileListItemT IProfileListItemT.GetVar()
			{
				return this;
			}
		}

		/// <summary>
		/// Integer count of synchronisation increments with no enum and no initial value. Only the
		/// range validator added in DoInit restricts it.
		/// </summary>
		public class TypeSynchronisationIncrementsT : IntVar
		{
			public TypeSynchronisationIncrementsT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
			}

			public TypeSynchronisationIncrementsT(TypeSynchronisationIncrementsT source)
				: base(source)
			{
			}

			protected TypeSynchronisationIncrementsT(TypeSynchronisationIncrementsT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// Inclusive bounds of 1 and 2048. For example, 0 and 2049 fail while 1 and 2048
				// pass, and the check is subject to the same DeactivateValidator condition as the
				// enum validators.
				this.AddValidator(new Validator("(this >= 1) & (this <= 2048)", "LimitsSynchronisationIncrementsSmallMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}
		}

		public partial class TypeSynchronisationSignalFormT : IntVar
		{
			/// <summary>
			/// Three signal form entries: AB, clock with direction, and clockwise with
			/// counterclockwise. Entries and DefaultSaveData are set in the same order as in the
			/// other selectors.
			/// </summary>
			public TypeSynchronisationSignalFormT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("SynchronisationSignalFormAB", (int)SynchronisationSignalFormEnum.AB);
				enumEntries.Add("SynchronisationSignalFormClockDirection", (int)SynchronisationSignalFormEnum.ClockDirection);
				enumEntries.Add("SynchronisationSignalFormClockwiseCounterclockwise", (int)SynchronisationSignalFormEnum.ClockwiseCounterclockwise);
				EnumEntries = enumEntries;
			}

			/// <summary>
			/// Copies from an existing instance through the IntVar copy constructor; nothing is
			/// rebuilt, so the entries come only from what the base copy carries over.
			/// </summary>
			public TypeSynchronisationSignalFormT(TypeSynchronisationSignalFormT source)
				: base(source)
			{
			}
		}
	}
}
