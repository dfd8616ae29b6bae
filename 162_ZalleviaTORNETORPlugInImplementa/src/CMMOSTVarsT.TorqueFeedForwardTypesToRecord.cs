/*
 * Declares nested editor variable types for a drive's parameter tree: scalar torque feed-forward
 * and thermal-load values with range validators, gear ratios, decimal-place settings, and a motion
 * record with its limits. Each composite type creates its children in the name constructor, adds
 * them under fixed member names and then sets Fixed. Its copy constructors call SetFields instead,
 * which rebinds the private fields to the members by those same names. Every DoInit override calls
 * base.DoInit first and then attaches validators or computed expressions. These expressions reach
 * other variables either by absolute CmmoBase paths or by relative parent hops.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	
	using System;
	
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		public partial class TypeI2TLevelLimitedT : TypeI2TLevelT
		{
			// copy constructor
			public TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source)
				: base(source)
			{
			}

			/// <summary>
			/// Initialising copy variant that passes beginInit and excludeExpressions straight to
			/// the base; this class keeps no fields of its own, so nothing needs rebinding after
			/// the copy.
			/// </summary>
			protected TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// The base validators are installed first; the added check keeps the value inside
				// the runtime I2T minimum and maximum, and its third expression makes it apply
				// only while DeactivateValidator is false and a runtime configuration is present.
				base.DoInit(calcFactory);

				// Separte Validierung für die Teilachse.
				// Highest level of the thermal load.
				AddValidator(new Validator( "{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} & {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", 
																											true, calcFactory));
			}
		}

		/// <summary>
		/// Plain double variable that is marked for saving; the two Limited subclasses below add
		/// the range validation, so this type on its own accepts any value.
		/// </summary>
		public class TypeTorqueFeedForwardT : DoubleVar
		{
			public TypeTorqueFeedForwardT(string name, VariantFactory varFactory)
				: base(name)
			{
				// The varFactory argument is not used here; only the save flag is set.
				DefaultSaveData = true;
			}

			// copy constructor
			public TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source)
				: base(source)
			{
			}

			/// <summary>
			/// Initialising copy variant; forwarded unchanged to DoubleVar, since the type holds no
			/// extra state.
			/// </summary>
			protected TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}
		}

		/// <summary>
		/// Feed-forward value checked against the runtime TorqueFeedForward limits whenever
		/// validation is active, regardless of where the variable sits in the tree.
		/// </summary>
		public class TypeTorqueFeedForwardLimitedT : TypeTorqueFeedForwardT
		{

			// constructor
			public TypeTorqueFeedForwardLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				// Repeats the save flag already set by the base constructor, so the subclass stays
				// marked even if the base changes.
				DefaultSaveData = true;
			}

			// copy constructor
			public TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source)
				: base(source)
			{
			}

			protected TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds its range check on top of whatever DoubleVar installs in base.DoInit; the order
			/// keeps base validators first.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Separte Validierung für die Teilachse.
				AddValidator(new Validator( "{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", 
																												true, calcFactory));
			}
		}

		/// <summary>
		/// Same TorqueFeedForward range check as the Limited type, for a value held inside a
		/// record, where the check should only run while that record is shown.
		/// </summary>
		public class TypeTorqueFeedForwardRecordLimitedT : TypeTorqueFeedForwardT
		{

			// constructor
			public TypeTorqueFeedForwardRecordLimitedT(string name, VariantFactory varFactory)
				: base(name, varFactory)
			{
				DefaultSaveData = true;
			}

			// copy constructor
			public TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source)
				: base(source)
			{
			}

			protected TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Differs from TypeTorqueFeedForwardLimitedT only in the extra {parent.parent.Visible}
			/// term, which looks two levels up from this variable; a hidden record therefore never
			/// reports a feed-forward range error.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Separte Validierung für die Teilachse.
				AddValidator(new Validator( "{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", 
																												true, calcFactory));
			}
		}

		/// <summary>
		/// Ratio stored as two integer members, Numerator over Denominator, both starting at 1 so a
		/// fresh ratio is 1:1 and the denominator never starts at zero.
		/// </summary>
		public class GearRatioT : GenBaseComplexVar, IGearRatioT
		{
			private LongVar numerator;
			private LongVar denominator;
			public GearRatioT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				// The names given here are the keys SetFields uses to find the members again in
				// copies, so the two must stay identical.
				this.Add(numerator = new LongVar("Numerator"));
				this.Add(denominator = new LongVar("Denominator"));

				this.denominator.DefaultSaveData = true;
				this.denominator.SetValue("1");
				this.numerator.DefaultSaveData = true;
				this.numerator.SetValue("1");
				// Set after all members are added; the composite's member list is complete at this
				// point.
				Fixed = true;
			}

			// copy constructor
			public GearRatioT(GearRatioT source)
				: base(source)
			{
				// The base copy fills Members, and the private fields are then pointed at those
				// members so the interface getters return this instance's children.
				SetFields();
			}

			protected GearRatioT(GearRatioT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			private
			void
			SetFields()
			{
				// The casts assume the members were created as LongVar under exactly these names
				// by the name constructor.
				numerator = (LongVar)Members["Numerator"];
				denominator = (LongVar)Members["Denominator"];
			}

			// IGearRatioT implementation

			LongVar IGearRatioT.Numerator { get { return numerator; } }
			LongVar IGearRatioT.Denominator { get { return denominator; } }
			GearRatioT IGearRatioT.GetVar()
			{ return this; }
		}

		/// <summary>
		/// Total gear ratio of the axis, derived from the external gear ratio and the motor gear
		/// ratio instead of being entered directly.
		/// </summary>
		public class TypeTotalGearT : GenBaseComplexVar, ITypeTotalGearT
		{
			private LongVar numerator;
			private LongVar denominator;
			public TypeTotalGearT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				this.Add(numerator = new LongVar("Numerator"));
				this.Add(denominator = new LongVar("Denominator"));

				this.numerator.DefaultSaveData = true;
				// The 1/1 start values act as defaults until DoInit attaches the expressions that
				// compute both parts.
				this.numerator.SetValue("1");
				this.denominator.DefaultSaveData = true;
				this.denominator.SetValue("1");
				Fixed = true;
			}

			// copy constructor
			public TypeTotalGearT(TypeTotalGearT source)
				: base(source)
			{
				SetFields();
			}

			protected TypeTotalGearT(TypeTotalGearT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Numerators and denominators are multiplied separately without reducing; for
				// example an external ratio of 3/2 and a motor ratio of 5/1 give 15/2.
				numerator.AddExpression("{CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator} * {CmmoBase.Data.Configuration.Motor.GearRatio.Numerator}", calcFactory);
				denominator.AddExpression("{CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator} * {CmmoBase.Data.Configuration.Motor.GearRatio.Denominator}", calcFactory);
			}
			private
			void
			SetFields()
			{
				numerator = (LongVar)Members["Numerator"];
				denominator = (LongVar)Members["Denominator"];
			}

			// ITypeTotalGearT implementation

			LongVar ITypeTotalGearT.Numerator { get { return numerator; } }
			LongVar ITypeTotalGearT.Denominator { get { return denominator; } }
			TypeTotalGearT ITypeTotalGearT.GetVar()
			{ return this; }
		}

		/// <summary>
		/// Pair of integer settings, the current number of decimal places and a Default, both
		/// marked for saving; unlike the gear types, no start values are set here.
		/// </summary>
		public class DecimalPlacesDefinitionT : GenBaseComplexVar, IDecimalPlacesDefinitionT
		{
			private IntVar decimalPlaces;
			private IntVar _default;
			public DecimalPlacesDefinitionT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				// Member name "Default" backs the field _default, named with an underscore because
				// default is a C# keyword.
				this.Add(decimalPlaces = new IntVar("DecimalPlaces"));
				this.Add(_default = new IntVar("Default"));

				this.decimalPlaces.DefaultSaveData = true;
				this._default.DefaultSaveData = true;
				Fixed = true;
			}

			// copy constructor
			public DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source)
				: base(source)
			{
				SetFields();
			}

			protected DecimalPlacesDefinitionT(DecimalPlacesDefinitionT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			private
			void
			SetFields()
			{
				// Lookups must use the same strings as the Add calls above, or the rebinding in
				// copies fails.
				decimalPlaces = (IntVar)Members["DecimalPlaces"];
				_default = (IntVar)Members["Default"];
			}

			// IDecimalPlacesDefinitionT implementation

			IntVar IDecimalPlacesDefinitionT.DecimalPlaces { get { return decimalPlaces; } }
			IntVar IDecimalPlacesDefinitionT.Default { get { return _default; } }
			DecimalPlacesDefinitionT IDecimalPlacesDefinitionT.GetVar()
			{ return this; }
		}

		/// <summary>
		/// Groups three DecimalPlacesDefinitionT children, one each for position, velocity and
		/// acceleration, passing the factory down to each.
		/// </summary>
		public class DecimalPlacesDefinitionsT : GenBaseComplexVar, IDecimalPlacesDefinitionsT
		{
			private DecimalPlacesDefinitionT position;
			private DecimalPlacesDefinitionT velocity;
			private DecimalPlacesDefinitionT acceleration;
			public DecimalPlacesDefinitionsT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				this.Add(position = new DecimalPlacesDefinitionT("Position", varFactory));
				this.Add(velocity = new DecimalPlacesDefinitionT("Velocity", varFactory));
				this.Add(acceleration = new DecimalPlacesDefinitionT("Acceleration", varFactory));

				Fixed = true;
			}

			// copy constructor
			public DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source)
				: base(source)
			{
				SetFields();
			}

			protected DecimalPlacesDefinitionsT(DecimalPlacesDefinitionsT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				// Only the three child references are rebound; each child's own copy constructor
				// rebinds its integer members.
				SetFields();
			}
			private
			void
			SetFields()
			{
				position = (DecimalPlacesDefinitionT)Members["Position"];
				velocity = (DecimalPlacesDefinitionT)Members["Velocity"];
				acceleration = (DecimalPlacesDefinitionT)Members["Acceleration"];
			}

			// IDecimalPlacesDefinitionsT implementation

			IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Position { get { return position; } }
			IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Velocity { get { return velocity; } }
			IDecimalPlacesDefinitionT IDecimalPlacesDefinitionsT.Acceleration { get { return acceleration; } }
			DecimalPlacesDefinitionsT IDecimalPlacesDefinitionsT.GetVar()
			{ return this; }
		}

		public partial class RecordT : GenBaseComplexVar, IRecordT
		{
			/// <summary>
			/// Record fields; Visible is derived from Type in DoInit, and the Limits group is
			/// excluded from saving.
			/// </summary>
			private RecordTypesT type;
			private DoubleVar target;
			private StringVar comment;
			private BasicDataT basicData;
			private SetMessagesT setMessages;
			private SetSequenceT setSequence;
			private LimitsT limits;
			private BoolVar visible;
			public RecordT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				this.Add(type = new RecordTypesT("Type", varFactory));
				this.Add(target = new DoubleVar("Target"));
				this.Add(comment = new StringVar("Comment"));
				this.Add(basicData = new BasicDataT("BasicData", varFactory));
				this.Add(setMessages = new SetMessagesT("SetMessages", varFactory));
				this.Add(setSequence = new SetSequenceT("SetSequence", varFactory));
				this.Add(limits = new LimitsT("Limits", varFactory));
				this.Add(this.visible = new BoolVar("Visible"));

				this.comment.DefaultSaveData = true;
				this.target.DefaultSaveData = true;
				this.visible.DefaultSaveData = true;
				// Visible is recomputed from Type, so the dontSave mode keeps it out of the saved
				// data while DefaultSaveData still marks it.
				this.visible.SaveMode = Variable.SaveModes.dontSave;
				Fixed = true;
			}

			// copy constructor
			public RecordT(RecordT source)
				: base(source)
			{
				SetFields();
			}

			protected RecordT(RecordT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			protected
			override
			void
			DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// Both comment validators refer to {parent.Visible}, which from the comment
				// variable resolves to this record's Visible, so an unused record with Type 0
				// skips the 32-character limit and the character check.
				this.comment.AddValidator( new Validator("StrLen({this})<=32", 
					"ErrorProvider_ValidRecordComment", 
					"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})" , true, calcFactory));
				this.comment.AddValidator( new Validator("!ContainsInvalidCharacters({this})", 
					"ErrorProvider_InvalidCharactersRecordComment", 
					"!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Visible})" , true, calcFactory));

				//NOTE this validator is only used, if a ConstVelPos record is selected
				target.AddValidator(new Validator(	"{this} >= {CmmoBase.Runtime.Limits.Position.Absolute.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Absolute.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.Type} == 0x10)" , true, calcFactory));
				// Only one target range applies at a time, chosen by Type: 0x10 uses the absolute
				// position limits, 0x11 or 0x12 the relative ones, and the following checks cover
				// the other type codes.
				target.AddValidator(new Validator(	"{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))" , true, calcFactory));
				// Velocity and force targets use a range symmetric around zero; with a user
				// velocity maximum of 500 the target must lie between -500 and 500.
				target.AddValidator(new Validator(	"{this} >= -{CmmoBase.Runtime.Limits.Velocity.User.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x20) | ({parent.Type} == 0x28 ))" , true, calcFactory));
				target.AddValidator(new Validator(	"{this} >= -{CmmoBase.Runtime.Limits.Force.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", 
					"", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.Type} == 0x30) | ({parent.Type} == 0x38 ))" , true, calcFactory));
				// A record counts as visible exactly when its Type is greater than zero, which in
				// turn enables the comment checks and the Visible-gated feed-forward check.
				visible.AddExpression("{Type} > 0", calcFactory);
			}
			private
			void
			SetFields()
			{
				// Eight members are rebound by name here, matching the eight Add calls in the name
				// constructor.
				type = (RecordTypesT)Members["Type"];
				target = (DoubleVar)Members["Target"];
				comment = (StringVar)Members["Comment"];
				basicData = (BasicDataT)Members["BasicData"];
				setMessages = (SetMessagesT)Members["SetMessages"];
				setSequence = (SetSequenceT)Members["SetSequence"];
				limits = (LimitsT)Members["Limits"];
				visible = (BoolVar)Members["Visible"];
			}

			// IRecordT implementation

			RecordTypesT IRecordT.Type { get { return type; } }
			DoubleVar IRecordT.Target { get { return target; } }
			StringVar IRecordT.Comment { get { return comment; } }
			IBasicDataT IRecordT.BasicData { get { return basicData; } }
			ISetMessagesT IRecordT.SetMessages { get { return setMessages; } }
			ISetSequenceT IRecordT.SetSequence { get { return setSequence; } }
			ILimitsT IRecordT.Limits { get { return limits; } }
			BoolVar IRecordT.Visible { get { return visible; } }
			RecordT IRecordT.GetVar()
			{ return this; }

			/// <summary>
			/// Per-record limits for end velocity and acceleration; the whole group is set to
			/// dontSave, consistent with at least its velocity bounds being computed.
			/// </summary>
			public class LimitsT : GenBaseComplexVar, ILimitsT
			{
				private EndVelocityT endVelocity;
				private AccelerationT acceleration;
				public LimitsT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					this.SaveMode = Variable.SaveModes.dontSave;
					this.Add(endVelocity = new EndVelocityT("EndVelocity", varFactory));
					this.Add(acceleration = new AccelerationT("Acceleration", varFactory));

					Fixed = true;
				}

				// copy constructor
				public LimitsT(LimitsT source)
					: base(source)
				{
					SetFields();
				}

				protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				private
				void
				SetFields()
				{
					endVelocity = (EndVelocityT)Members["EndVelocity"];
					acceleration = (AccelerationT)Members["Acceleration"];
				}

				// ILimitsT implementation

				IEndVelocityT ILimitsT.EndVelocity { get { return endVelocity; } }
				IAccelerationT ILimitsT.Acceleration { get { return acceleration; } }
				LimitsT ILimitsT.GetVar()
				{ return this; }

				/// <summary>
				/// Minimum and maximum acceleration, with no expressions attached, so they keep the
				/// defaults or whatever values are set later.
				/// </summary>
				public class AccelerationT : GenBaseComplexVar, IAccelerationT
				{
					private TypeAccelerationT minimum;
					private TypeAccelerationT maximum;
					public AccelerationT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						this.Add(minimum = new TypeAccelerationT("Minimum", varFactory));
						this.Add(maximum = new TypeAccelerationT("Maximum", varFactory));

						// set default values
						this.minimum.SetValue("-2147483647.0");
						this.maximum.SetValue("2147483647.0");

						Fixed = true;
					}

					// copy constructor
					public AccelerationT(AccelerationT source)
						: base(source)
					{
						SetFields();
					}

					protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					protected
					override
					void
					DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					private
					void
					SetFields()
					{
						minimum = (TypeAccelerationT)Members["Minimum"];
						maximum = (TypeAccelerationT)Members["Maximum"];
					}

					// IAccelerationT implementation

					TypeAccelerationT IAccelerationT.Minimum { get { return minimum; } }
					TypeAccelerationT IAccelerationT.Maximum { get { return maximum; } }
					AccelerationT IAccelerationT.GetVar()
					{ return this; }
				}

				/// <summary>
				/// Lower and upper end velocity bounds, both computed in DoInit rather than given
				/// start values.
				/// </summary>
				public class EndVelocityT : GenBaseComplexVar, IEndVelocityT
				{
					private TypeVelocityT minimum;
					private TypeVelocityT maximum;
					public EndVelocityT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						this.Add(minimum = new TypeVelocityT("Minimum", varFactory));
						this.Add(maximum = new TypeVelocityT("Maximum", varFactory));

						Fixed = true;
					}

					// copy constructor
					public EndVelocityT(EndVelocityT source)
						: base(source)
					{
						SetFields();
					}

					protected EndVelocityT(EndVelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					protected
					override
					void
					DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// From maximum, parent is EndVelocityT, parent.parent is LimitsT and
						// parent.parent.parent is the record, so the bound follows the record's
						// BasicData.Velocity; a record velocity of 500 gives an end-velocity range
						// of 0 to 500.
						this.maximum.AddExpression("{parent.parent.parent.BasicData.Velocity}", calcFactory);//NOTE velocity limited to records velocity without overwrite
						this.minimum.AddExpression("0", calcFactory);
					}
					private
					void
					SetFields()
					{
						minimum = (TypeVelocityT)Members["Minimum"];
						maximum = (TypeVelocityT)Members["Maximum"];
					}

					// IEndVelocityT implementation

					TypeVelocityT IEndVelocityT.Minimum { get { return minimum; } }
					TypeVelocityT IEndVelocityT.Maximum { get { return maximum; } }
					EndVelocityT IEndVelocityT.GetVar()
					{ return this; }
				}

				/// <summary>
				/// Read access to the acceleration bounds, with GetVar returning the concrete
				/// variable behind the interface.
				/// </summary>
				public interface IAccelerationT
				{
					TypeAccelerationT Minimum { get; }
					TypeAccelerationT Maximum { get; }
					AccelerationT GetVar();
				}

				/// <summary>
				/// Read access to the end-velocity bounds; GetVar gives the concrete EndVelocityT
				/// for code that needs more than the two bounds.
				/// </summary>
				public interface IEndVelocityT
				{
					TypeVelocityT Minimum { get; }
					TypeVelocityT Maximum { get; }
					EndVelocityT GetVar();
				}
			}
		}
	}
}
