/*
 * Builds nested parameter-variable types for CMMXBaseVarsT: decimal definition items and an array
 * of them, an enum-backed error reaction, error message configuration records with their array,
 * and a limits tree whose technical branch holds minimum/maximum pairs. Each complex type's name
 * constructor creates its named children, caches each child in a field and registers it with Add,
 * then sets Fixed. Copy constructors pass the source to the base and then call SetFields, which
 * re-reads every cached field from Members by the same name strings. Explicit interface members
 * hand out those cached fields, and GetVar returns the concrete object to callers holding only the
 * interface.
 */
#region Using directives

using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Parameter;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	#region Variable classes

	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeDecimalDefinitionItemT : GenBaseComplexVar, ITypeDecimalDefinitionItemT
		{
			/// <summary>
			/// SetFields must run after the base copy because the cached fields belong to this
			/// derived class and start out null; without it every explicit interface getter would
			/// return null.
			/// </summary>
			public TypeDecimalDefinitionItemT(TypeDecimalDefinitionItemT source) :
				base(source) { SetFields(); }

			/// <summary>
			/// Same as the public copy constructor, but forwards beginInit and excludeExpressions
			/// to the base unchanged before the fields are re-bound.
			/// </summary>
			protected TypeDecimalDefinitionItemT(TypeDecimalDefinitionItemT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { SetFields(); }

			/// <summary>
			/// The keys used here must match the member names given when the children were added; a
			/// renamed member would leave its field out of step with the member tree.
			/// </summary>
			private void SetFields()
			{
				position = (TypeDigitT)Members["Position"];
				velocity = (TypeDigitT)Members["Velocity"];
				acceleration = (TypeDigitT)Members["Acceleration"];
			}

			#region ITypeDecimalDefinitionItemT Members
			/// <summary>
			/// Explicit interface implementations are reachable only through an
			/// ITypeDecimalDefinitionItemT reference, so the fields are exposed as ITypeDigitT
			/// rather than the concrete TypeDigitT.
			/// </summary>
			ITypeDigitT ITypeDecimalDefinitionItemT.Position
			{ get { return position; } }

			ITypeDigitT ITypeDecimalDefinitionItemT.Velocity
			{ get { return velocity; } }

			ITypeDigitT ITypeDecimalDefinitionItemT.Acceleration
			{ get { return acceleration; } }

			/// <summary>
			/// Lets code holding the interface get back the concrete variable, for example to pass
			/// it to APIs that take TypeDecimalDefinitionItemT.
			/// </summary>
			TypeDecimalDefinitionItemT ITypeDecimalDefinitionItemT.GetVar()
			{ return this; }
			#endregion
		}



		/// <summary>
		/// Holds exactly one child, the Definition array, and exposes it through
		/// ITypeDecimalDefinitionListT.
		/// </summary>
		public class TypeDecimalDefinitionListT : GenBaseComplexVar, ITypeDecimalDefinitionListT
		{
			DefinitionT definition;

			public TypeDecimalDefinitionListT(string name, VariantFactory varFactory) :
				base(name)
			{
				DefaultSaveData = true;
				// The assignment inside Add caches the new array in the field and registers it as
				// a member under "Definition" in one step; SetFields looks it up by that same name
				// after a copy.
				Add(definition = new DefinitionT("Definition", varFactory));
				Fixed = true;
			}

			public TypeDecimalDefinitionListT(TypeDecimalDefinitionListT source) :
				base(source) { SetFields(); }

			protected TypeDecimalDefinitionListT(TypeDecimalDefinitionListT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { SetFields(); }

			/// <summary>
			/// Only one field to re-bind, so a copy differs from the name constructor just in where
			/// the child comes from.
			/// </summary>
			private void SetFields()
			{
				definition = (DefinitionT)Members["Definition"];
			}

			#region GenI_TypeDecimalDefinitionListT Members

			IDefinitionT ITypeDecimalDefinitionListT.Definition
			{
				get { return definition; }
			}

			TypeDecimalDefinitionListT ITypeDecimalDefinitionListT.GetVar()
			{ return this; }
			#endregion



			/// <summary>
			/// Array variable whose base receives a template item named "Item"; the name
			/// constructor then adds four concrete items, so a freshly built DefinitionT reports a
			/// count of 4, indexed 0 to 3.
			/// </summary>
			public class DefinitionT : GenBaseArrayVar, IDefinitionT
			{
				public DefinitionT(string name, VariantFactory varFactory) :
					base(name, new TypeDecimalDefinitionItemT("Item", varFactory))
				{
					DefaultSaveData = true;
					TemplateMember.BeginInit();
					// Items are added in order, so Item0 ends up at index 0 and Item3 at index 3
					// for the indexer below.
					Add(new TypeDecimalDefinitionItemT("Item0", varFactory));
					Add(new TypeDecimalDefinitionItemT("Item1", varFactory));
					Add(new TypeDecimalDefinitionItemT("Item2", varFactory));
					Add(new TypeDecimalDefinitionItemT("Item3", varFactory));
				}

				/// <summary>
				/// No SetFields is needed here because DefinitionT caches no child fields; elements
				/// are always fetched from Members by position.
				/// </summary>
				public DefinitionT(DefinitionT source) :
					base(source) { }

				protected DefinitionT(DefinitionT source, bool beginInit, bool excludeExpressions) :
					base(source, beginInit, excludeExpressions) { }



				#region IDefinitionT Members

				/// <summary>
				/// Casts the member at position i; the valid range is 0 to GetCount() - 1, and an
				/// element that does not implement ITypeDecimalDefinitionItemT would make the cast
				/// throw InvalidCastException.
				/// </summary>
				ITypeDecimalDefinitionItemT IDefinitionT.this[int i]
				{ get { return (ITypeDecimalDefinitionItemT)Members[i]; } }

				/// <summary>
				/// Returns the base Count, which is 4 right after the name constructor.
				/// </summary>
				int IDefinitionT.GetCount()
				{ return Count; }

				DefinitionT IDefinitionT.GetVar()
				{ return this; }
				#endregion
			}

			/// <summary>
			/// Extends the non-generic IEnumerable, so DefinitionT, which is not partial and
			/// declares no GetEnumerator, relies on GenBaseArrayVar to supply enumeration.
			/// </summary>
			public interface IDefinitionT : System.Collections.IEnumerable
			{
				ITypeDecimalDefinitionItemT this[int index] { get; }
				int GetCount();

				DefinitionT GetVar();
			}
		}

		/// <summary>
		/// Integer variable restricted by name to four reaction entries, with a typed enum view
		/// over the stored int.
		/// </summary>
		public class TypeErrorMessageReactionT : IntVar
		{
			public TypeErrorMessageReactionT(string name, VariantFactory varFactory) : 
				base(name)
			{
				DefaultSaveData = true;
				// Entry names map to the stored integers 0 to 3 in the order listed: stop
				// immediately, stop controlled, show warning, ignore.
				EnumEntries = new Zallevia.Common.Parameter.ParaEnum(false) { 
					{ "TypeErrorMessageReactionStopImmediate"  , 0 }, 
					{ "TypeErrorMessageReactionStopControlled"  , 1 }, 
					{ "TypeErrorMessageReactionShowWarning"  , 2 }, 
					{ "TypeErrorMessageReactionIgnore"  , 3 }
				};
			}

			public TypeErrorMessageReactionT(TypeErrorMessageReactionT source) :
				base(source) { }

			protected TypeErrorMessageReactionT(TypeErrorMessageReactionT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { }

			/// <summary>
			/// Base initialization runs first, then the validator is registered with the supplied
			/// calculator factory.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// The first expression checks IsEnumValue(this) with the key InvalidSelection; the
				// third argument is an expression that negates the
				// Cmmx.Configuration.DeactivateValidator setting.
				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Hides IntVar.Value with an enum-typed view; casting an int to an enum never throws
			/// in C#, so a stored number outside the enum's named values comes back as an unnamed
			/// enum value.
			/// </summary>
			public new ErrorMessageReactionEnum Value
			{ 
				get { return (ErrorMessageReactionEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			/// <summary>
			/// Reads and writes the same stored int as Value but without any enum conversion.
			/// </summary>
			public int IntValue
			{
				get { return base.Value; }
				set { base.Value = (int)value; }
			}
		}

		/// <summary>
		/// One error message record: identifiers, error code, name, current and default reaction,
		/// and flags about which reactions are allowed.
		/// </summary>
		public class TypeErrorMessageconfigurationT : GenBaseComplexVar, ITypeErrorMessageconfigurationT
		{
			IntVar id;
			IntVar errorCode;
			BoolVar masterOnly;
			IntVar linkId;
			StringVar name;
			TypeErrorMessageReactionT reaction;
			/// <summary>
			/// Prefixed because default is a C# keyword.
			/// </summary>
			TypeErrorMessageReactionT _default;
			BoolVar warningAllowed;
			BoolVar ignoreAllowed;

			public TypeErrorMessageconfigurationT(string name, VariantFactory varFactory) : 
				base(name)
			{
				DefaultSaveData = true;
				IntVar _intVar;
				BoolVar _boolVar;

				Add(id = _intVar = new IntVar("Id"));
				Add(errorCode = _intVar = new IntVar("ErrorCode"));
				Add(masterOnly = _boolVar = new BoolVar("MasterOnly"));
				Add(linkId = _intVar = new IntVar("LinkId"));
				// this. is required here because the constructor parameter name hides the field of
				// the same name.
				Add(this.name = new StringVar("Name"));
				Add(reaction = new TypeErrorMessageReactionT("Reaction", varFactory));
				Add(_default = new TypeErrorMessageReactionT("Default", varFactory));
				Add(warningAllowed = _boolVar = new BoolVar("WarningAllowed"));
				Add(ignoreAllowed = _boolVar = new BoolVar("IgnoreAllowed"));

				// Of the nine members, Reaction and ErrorCode get SaveModes.LOAD and the other
				// seven get SaveModes.NONE; Reaction and Default already set DefaultSaveData in
				// their own constructor.
				reaction.SaveMode = Variable.SaveModes.LOAD;
				_default.SaveMode = Variable.SaveModes.NONE;
				this.name.DefaultSaveData = true;
				this.name.SaveMode = Variable.SaveModes.NONE;
				linkId.DefaultSaveData = true;
				linkId.SaveMode = Variable.SaveModes.NONE;
				// LinkId, and Id below, start at -1 via a string passed to SetValue, while the
				// other members keep whatever initial value their type gives them.
				linkId.SetValue("-1");
				errorCode.DefaultSaveData = true;
				errorCode.SaveMode = Variable.SaveModes.LOAD;
				ignoreAllowed.DefaultSaveData = true;
				ignoreAllowed.SaveMode = Variable.SaveModes.NONE;
				warningAllowed.DefaultSaveData = true;
				warningAllowed.SaveMode = Variable.SaveModes.NONE;
				id.DefaultSaveData = true;
				id.SaveMode = Variable.SaveModes.NONE;
				id.SetValue("-1");
				masterOnly.DefaultSaveData = true;
				masterOnly.SaveMode = Variable.SaveModes.NONE;
				// Set only after all nine members have been added and configured.
				Fixed = true;
			}
			public TypeErrorMessageconfigurationT(TypeErrorMessageconfigurationT source) :
				base(source) { SetFields(); }

			protected TypeErrorMessageconfigurationT(TypeErrorMessageconfigurationT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { SetFields(); }

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			/// <summary>
			/// Re-binds all nine fields by name after a copy; each key must match the name passed
			/// in the name constructor, and each cast must match the type created there.
			/// </summary>
			private void SetFields()
			{
				id = (IntVar)Members["Id"];
				errorCode = (IntVar)Members["ErrorCode"];
				masterOnly = (BoolVar)Members["MasterOnly"];
				linkId = (IntVar)Members["LinkId"];
				name = (StringVar)Members["Name"];
				reaction = (TypeErrorMessageReactionT)Members["Reaction"];
				_default = (TypeErrorMessageReactionT)Members["Default"];
				warningAllowed = (BoolVar)Members["WarningAllowed"];
				ignoreAllowed = (BoolVar)Members["IgnoreAllowed"];

			}

			#region GenI_TypeErrorMessageconfigurationT Members

			IntVar ITypeErrorMessageconfigurationT.Id
			{ get { return id; } }

			IntVar ITypeErrorMessageconfigurationT.ErrorCode
			{ get { return errorCode; } }

			BoolVar ITypeErrorMessageconfigurationT.MasterOnly
			{ get { return masterOnly; } }

			IntVar ITypeErrorMessageconfigurationT.LinkId
			{ get { return linkId; } }

			StringVar ITypeErrorMessageconfigurationT.Name
			{ get { return name; } }

			TypeErrorMessageReactionT ITypeErrorMessageconfigurationT.Reaction
			{ get { return reaction; } }

			TypeErrorMessageReactionT ITypeErrorMessageconfigurationT.Default
			{ get { return _default; } }

			BoolVar ITypeErrorMessageconfigurationT.WarningAllowed
			{ get { return warningAllowed; } }

			BoolVar ITypeErrorMessageconfigurationT.IgnoreAllowed
			{ get { return ignoreAllowed; } }

			/// <summary>
			/// Returns the concrete record for callers that hold only
			/// ITypeErrorMessageconfigurationT.
			/// </summary>
			TypeErrorMessageconfigurationT ITypeErrorMessageconfigurationT.GetVar()
			{ return this; }
			#endregion
		}

		/// <summary>
		/// Array of error message records built from a template named "Item"; unlike DefinitionT,
		/// this constructor adds no items itself.
		/// </summary>
		public class TypeErrorMessageconfigurationListT : GenBaseArrayVar, ITypeErrorMessageconfigurationListT
		{
			public TypeErrorMessageconfigurationListT(string name, VariantFactory varFactory) : 
				base(name, new TypeErrorMessageconfigurationT("Item", varFactory))
			{
				DefaultSaveData = true;
				TemplateMember.BeginInit();
			}

			public TypeErrorMessageconfigurationListT(TypeErrorMessageconfigurationListT source) :
				base(source) { }

			protected TypeErrorMessageconfigurationListT(TypeErrorMessageconfigurationListT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { }

			#region GenI_TypeErrorMessageconfigurationListT Members

			/// <summary>
			/// Positional access with the same cast rule as DefinitionT: an index outside 0 to
			/// GetCount() - 1 or an element of another type fails.
			/// </summary>
			ITypeErrorMessageconfigurationT ITypeErrorMessageconfigurationListT.this[int i]
			{ get { return (ITypeErrorMessageconfigurationT)Members[i]; } }

			int ITypeErrorMessageconfigurationListT.GetCount()
			{ return Count; }

			TypeErrorMessageconfigurationListT ITypeErrorMessageconfigurationListT.GetVar()
			{ return this; }
			#endregion
		}

		public partial class TypeLimitsT : GenBaseComplexVar, ITypeLimitsT
		{
			/// <summary>
			/// Two subtrees, Application and Technical, cached and re-bound by name like the other
			/// complex types.
			/// </summary>
			TypeLimitsT.ApplicationT application;
			TypeLimitsT.TechnicalT technical;

			public TypeLimitsT(string name, VariantFactory varFactory) : 
				base(name)
			{
				DefaultSaveData = true;
				// ApplicationT and TypeLimitsT.ApplicationT name the same nested type; both
				// subtrees receive the same factory.
				Add(application = new ApplicationT("Application", varFactory));
				Add(technical = new TypeLimitsT.TechnicalT("Technical", varFactory));
				Fixed = true;
			}

			public TypeLimitsT(TypeLimitsT source) :
				base(source) { SetFields(); }

			protected TypeLimitsT(TypeLimitsT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) { SetFields(); }

			private void SetFields()
			{
				application = (TypeLimitsT.ApplicationT)Members["Application"];
				technical = (TypeLimitsT.TechnicalT)Members["Technical"];
			}

			#region GenI_TypeLimitsT Members

			TypeLimitsT.IApplicationT ITypeLimitsT.Application
			{ get { return application; } }

			TypeLimitsT.ITechnicalT ITypeLimitsT.Technical
			{ get { return technical; } }

			TypeLimitsT ITypeLimitsT.GetVar()
			{ return this; }
			#endregion

			public partial class TechnicalT : GenBaseComplexVar, ITechnicalT
			{
				/// <summary>
				/// Four limit groups, each holding a Minimum and a Maximum child of the matching
				/// base type.
				/// </summary>
				private TypeLimitsT.TechnicalT.VelocityT velocity;
				private TypeLimitsT.TechnicalT.AccelerationT acceleration;
				private TypeLimitsT.TechnicalT.PositionT position;
				private TypeLimitsT.TechnicalT.WeightT weight;

				public TechnicalT(string name, VariantFactory varFactory) : 
					base(name)
				{
					DefaultSaveData = true;
					// Members are added in the order Velocity, Acceleration, Position, Weight;
					// SetFields finds them by name, so that order does not affect re-binding.
					Add(velocity = new TypeLimitsT.TechnicalT.VelocityT("Velocity", varFactory));
					Add(acceleration = new TypeLimitsT.TechnicalT.AccelerationT("Acceleration", varFactory));
					Add(position = new TypeLimitsT.TechnicalT.PositionT("Position", varFactory));
					Add(weight = new TypeLimitsT.TechnicalT.WeightT("Weight", varFactory));
					Fixed = true;
				}

				public TechnicalT(TechnicalT source) :
					base(source) { SetFields(); }

				protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions) :
					base(source, beginInit, excludeExpressions) { SetFields(); }

				/// <summary>
				/// Re-binds all four group fields after a copy; a cast fails if a member under one
				/// of these names has a different type.
				/// </summary>
				private void SetFields()
				{
					velocity = (TypeLimitsT.TechnicalT.VelocityT)Members["Velocity"];
					acceleration = (TypeLimitsT.TechnicalT.AccelerationT)Members["Acceleration"];
					position = (TypeLimitsT.TechnicalT.PositionT)Members["Position"];
					weight = (TypeLimitsT.TechnicalT.WeightT)Members["Weight"];
				}

				#region GenI_TechnicalT Members

				TypeLimitsT.TechnicalT.IVelocityT TypeLimitsT.ITechnicalT.Velocity
				{ get { return velocity; } }

				TypeLimitsT.TechnicalT.IAccelerationT TypeLimitsT.ITechnicalT.Acceleration
				{ get { return acceleration; } }

				TypeLimitsT.TechnicalT.IPositionT TypeLimitsT.ITechnicalT.Position
				{ get { return position; } }

				TypeLimitsT.TechnicalT.IWeightT TypeLimitsT.ITechnicalT.Weight
				{ get { return weight; } }

				TypeLimitsT.TechnicalT TypeLimitsT.ITechnicalT.GetVar()
				{ return this; }
				#endregion

				/// <summary>
				/// Minimum/maximum pair of TypePositionBaseT values under the fixed names "Minimum"
				/// and "Maximum".
				/// </summary>
				public class PositionT : GenBaseComplexVar, IPositionT
				{
					TypePositionBaseT minimum;
					TypePositionBaseT maximum;

					public PositionT(string name, VariantFactory varFactory) : 
						base(name)
					{
						DefaultSaveData = true;
						TypePositionBaseT _typePositionBaseT;

						Add(minimum = _typePositionBaseT = new TypePositionBaseT("Minimum", varFactory));
						Add(maximum = _typePositionBaseT = new TypePositionBaseT("Maximum", varFactory));
						Fixed = true;
					}

					public PositionT(TypeLimitsT.TechnicalT.PositionT source) :
						base(source) { SetFields(); }

					protected PositionT(TypeLimitsT.TechnicalT.PositionT source, bool beginInit, bool excludeExpressions) :
						base(source, beginInit, excludeExpressions) { SetFields(); }

					/// <summary>
					/// Same name-based re-binding as the other limit groups; keys must match the
					/// Add calls in the name constructor.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypePositionBaseT)Members["Minimum"];
						maximum = (TypePositionBaseT)Members["Maximum"];
					}

					#region GenI_PositionT Members

					TypePositionBaseT IPositionT.Minimum
					{ get { return minimum; } }

					TypePositionBaseT IPositionT.Maximum
					{ get { return maximum; } }

					TypeLimitsT.TechnicalT.PositionT IPositionT.GetVar()
					{ return this; }
					#endregion
				}

				/// <summary>
				/// Minimum/maximum pair of TypeAccelerationBaseT values, built and re-bound the
				/// same way as PositionT.
				/// </summary>
				public class AccelerationT : GenBaseComplexVar, IAccelerationT
				{
					TypeAccelerationBaseT minimum;
					TypeAccelerationBaseT maximum;

					public AccelerationT(string name, VariantFactory varFactory) : 
						base(name)
					{
						DefaultSaveData = true;
						TypeAccelerationBaseT _typeAccelerationBaseT;

						Add(minimum = _typeAccelerationBaseT = new TypeAccelerationBaseT("Minimum", varFactory));
						Add(maximum = _typeAccelerationBaseT = new TypeAccelerationBaseT("Maximum", varFactory));
						Fixed = true;
					}

					public AccelerationT(TypeLimitsT.TechnicalT.AccelerationT source) :
						base(source) { SetFields(); }

					protected AccelerationT(TypeLimitsT.TechnicalT.AccelerationT source, bool beginInit, bool excludeExpressions) :
						base(source, beginInit, excludeExpressions) { SetFields(); }

					/// <summary>
					/// Both lookups depend on the names "Minimum" and "Maximum" used when the pair
					/// was created.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeAccelerationBaseT)Members["Minimum"];
						maximum = (TypeAccelerationBaseT)Members["Maximum"];
					}

					#region GenI_AccelerationT Members

					TypeAccelerationBaseT IAccelerationT.Minimum
					{ get { return minimum; } }

					TypeAccelerationBaseT IAccelerationT.Maximum
					{ get { return maximum; } }

					TypeLimitsT.TechnicalT.AccelerationT IAccelerationT.GetVar()
					{ return this; }
					#endregion
				}

				/// <summary>
				/// Minimum/maximum pair of TypeWeightBaseT values, built and re-bound the same way
				/// as the other limit groups.
				/// </summary>
				public class WeightT : GenBaseComplexVar, IWeightT
				{
					TypeWeightBaseT minimum;
					TypeWeightBaseT maximum;

					public WeightT(string name, VariantFactory varFactory) : 
						base(name)
					{
						DefaultSaveData = true;
						TypeWeightBaseT _typeWeightBaseT;

						Add(minimum = _typeWeightBaseT = new TypeWeightBaseT("Minimum", varFactory));
						Add(maximum = _typeWeightBaseT = new TypeWeightBaseT("Maximum", varFactory));
						Fixed = true;
					}

					public WeightT(TypeLimitsT.TechnicalT.WeightT source) :
						base(source) { SetFields(); }

					protected WeightT(TypeLimitsT.TechnicalT.WeightT source, bool beginInit, bool excludeExpressions) :
						base(source, beginInit, excludeExpressions) { SetFields(); }

					/// <summary>
					/// Both lookups depend on the names "Minimum" and "Maximum" used when the pair
					/// was created.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeWeightBaseT)Members["Minimum"];
						maximum = (TypeWeightBaseT)Members["Maximum"];
					}

					#region GenI_WeightT Members

					TypeWeightBaseT IWeightT.Minimum
					{ get { return minimum; } }

					TypeWeightBaseT IWeightT.Maximum
					{ get { return maximum; } }

					TypeLimitsT.TechnicalT.WeightT IWeightT.GetVar()
					{ return this; }
					#endregion
				}

				public partial class VelocityT : GenBaseComplexVar, IVelocityT
				{
					/// <summary>
					/// Cached Minimum and Maximum children of type TypeVelocityBaseT, filled by the
					/// name constructor or by SetFields after a copy.
					/// </summary>
					TypeVelocityBaseT minimum;
					TypeVelocityBaseT maximum;

					public VelocityT(string name, VariantFactory varFactory) : 
						base(name)
					{
						DefaultSaveData = true;
						TypeVelocityBaseT _typeVelocityBaseT;

						Add(minimum = _typeVelocityBaseT = new TypeVelocityBaseT("Minimum", varFactory));
						Add(maximum = _typeVelocityBaseT = new TypeVelocityBaseT("Maximum", varFactory));
						Fixed = true;
					}

					public VelocityT(TypeLimitsT.TechnicalT.VelocityT source) :
						base(source) { SetFields(); }

					protected VelocityT(TypeLimitsT.TechnicalT.VelocityT source, bool beginInit, bool excludeExpressions) :
						base(source, beginInit, excludeExpressions) { SetFields(); }

					/// <summary>
					/// Re-binds both velocity limits by name after a copy, like the other groups.
					/// </summary>
					private void SetFields()
					{
						minimum = (TypeVelocityBaseT)Members["Minimum"];
						maximum = (TypeVelocityBaseT)Members["Maximum"];
					}
				}
			}
		}

	}
	#endregion Variable classes

}
