using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
	/// <summary>
	/// CmmxBaseVarsT variables
	/// </summary>
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT {
		/// <summary>
		/// inner complex class for type SynchronisationSignalForm
		/// </summary>
		public partial class TypeSynchronisationSignalFormT : IntVar {
			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeSynchronisationSignalFormT(TypeSynchronisationSignalFormT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) {
				return;
			}
			/// <summary>
			/// do varible initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit(calcFactory);

				// The check applies only while Cmmx.Configuration.DeactivateValidator is false;
				// when that flag is set, any integer is kept without an InvalidSelection report.
				AddValidator(new Validator("IsEnumValue(this)", 
					"InvalidSelection", 
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}
			/// <summary>
			/// Value as enum
			/// </summary>
			public SynchronisationSignalFormEnum Value {
				// The cast does not check the number, so an unlisted value, possible while
				// validators are deactivated, comes back as an unnamed enum value.
				get {return (SynchronisationSignalFormEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				// IntValue reads and writes the raw number with no enum cast, so it can set values
				// the list does not contain.
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeSynchronisationSignalFormT : IntVar


		/// <summary>
		/// inner complex class for type SynchronisationInput
		/// </summary>
		public class TypeSynchronisationInputT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeSynchronisationInputT(string name, VariantFactory varFactory) 
				: base(name) {
				
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member SynchronisationInput
				ParaEnum e1 = new ParaEnum(false);	
				// The two allowed values are 0 and 512, not 0 and 1; any other number, including
				// 1, fails IsEnumValue.
				e1.Add("Controller_Interface_Synchronisation_InputX10",0);
				e1.Add("Controller_Interface_Synchronisation_InputDigital",512);
				EnumEntries = e1;

			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeSynchronisationInputT(TypeSynchronisationInputT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeSynchronisationInputT(TypeSynchronisationInputT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);

				// Rejects any stored value other than 0 or 512, unless validators are deactivated
				// by the configuration flag.
				AddValidator (new Validator ("IsEnumValue(this)",
					"InvalidSelection",
					"!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public SynchronisationInputEnum Value {
				// An unlisted value is returned as an unnamed enum value, since the cast does not
				// check it against the list.
				get {return (SynchronisationInputEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeSynchronisationInputT : IntVar

		/// <summary>
		/// inner complex class for type InterfaceRampConnections
		/// </summary>
		public class TypeInterfaceRampConnectionsT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeInterfaceRampConnectionsT(string name,
				VariantFactory varFactory) : base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member InterfaceRampConnections
				ParaEnum e = new ParaEnum(false);
				e.Add("InterfaceRampConnectionsNone", 0);
				e.Add("InterfaceRampConnectionsAcceleration", 1);
				e.Add("InterfaceRampConnectionsDeceleration", 2);
				e.Add("InterfaceRampConnectionsAccelerationDeceleration", 3);
				// Adding or renumbering an entry here changes what IsEnumValue accepts and what
				// the initial value 4 refers to.
				e.Add("InterfaceRampConnectionsAll", 4);
				EnumEntries = e;

				// initialize value
				SetValue("4", null);
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeInterfaceRampConnectionsT(TypeInterfaceRampConnectionsT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeInterfaceRampConnectionsT(TypeInterfaceRampConnectionsT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);

				// Limits the value to 0 through 4, unless validators are deactivated by the
				// configuration flag.
				AddValidator (new Validator ("IsEnumValue(this)",
					"InvalidSelection",
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public InterfaceRampConnectionsEnum Value {
				// The cast returns any stored integer, including one outside 0 to 4.
				get {return (InterfaceRampConnectionsEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeInterfaceRampConnectionsT : IntVar

		/// <summary>
		/// inner complex class for type FactorGroupGear
		/// </summary>
		public class TypeFactorGroupGearT : GenBaseComplexVar, ITypeFactorGroupGearT {
			// private fields needed for later access
			private IntVar motor;
			private IntVar shaft;
			private DoubleVar ratio;

			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeFactorGroupGearT(string name, VariantFactory varFactory) 
				: base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member Motor
				Add(motor = new IntVar("Motor"));
				motor.DefaultSaveData = true;
				motor.SetValue("1", null);

				// initialize member Shaft
				Add(shaft = new IntVar("Shaft"));
				shaft.DefaultSaveData = true;
				shaft.SetValue("1", null);

				// initialize member Ratio
				Add(ratio = new DoubleVar("Ratio"));
				ratio.DefaultSaveData = true;
				ratio.SetValue("1", null);

				// Fixed is set only after all three members have been added, so the member set is
				// complete before it is marked fixed.
				Fixed = true;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeFactorGroupGearT(TypeFactorGroupGearT source) : base(source) {
				// The base copy constructor copies the members but not these private fields, so
				// they are looked up again by name; without this, DoInit would use null fields on
				// a copy.
				SetFields();
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeFactorGroupGearT(TypeFactorGroupGearT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				// Same lookup as the public copy constructor; DoInit attaches its expressions and
				// validators to these fields, so they must point at the copied members.
				SetFields();
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);

				// add expressions to member variables
				ratio.AddExpression("ToDouble({parent.Motor}) / ToDouble({parent.Shaft})",
					calcFactory);

				// Shaft is derived as the product of the motor gear denominator and the external
				// gear denominator, e.g. 3 * 1 gives 3; the expression is bound here in DoInit,
				// not in the constructor, because it needs the calculator factory.
				shaft.AddExpression("{Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator} * " +
					"{Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator}", calcFactory);
				// A Shaft of zero or below is reported as LimitGear, because Shaft is the divisor
				// in the Ratio expression; the check runs only while
				// Cmmx.Configuration.DeactivateValidator is false.
				shaft.AddValidator(new Validator ("this > 0", 
					"LimitGear", 
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

				// Motor is derived as the product of the motor gear numerator and the external
				// gear numerator, e.g. 5 * 2 gives 10.
				motor.AddExpression("{Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator} * " +
					"{Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator}", calcFactory);
				// Motor must also be positive, so a zero numerator on either gear is reported as
				// LimitGear rather than producing a ratio of zero.
				motor.AddValidator(new Validator ("this > 0", 
					"LimitGear", 
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

			}

			/// <summary>
			/// initialise variable members
			/// </summary>
			private void SetFields() {
				// The names and casts must match the ones used in the naming constructor, or the
				// lookup or the cast fails on a copied instance.
				motor = (IntVar) Members["Motor"];
				shaft = (IntVar) Members["Shaft"];
				ratio = (DoubleVar) Members["Ratio"];
			}

			/// <summary>
			/// implementation of ITypeFactorGroupGearT.Motor
			/// </summary>
			IntVar ITypeFactorGroupGearT.Motor {
				get {return motor;}
			}

			/// <summary>
			/// implementation of ITypeFactorGroupGearT.Shaft
			/// </summary>
			IntVar ITypeFactorGroupGearT.Shaft {
				get {return shaft;}
			}

			/// <summary>
			/// implementation of ITypeFactorGroupGearT.Ratio
			/// </summary>
			DoubleVar ITypeFactorGroupGearT.Ratio {
				get {return ratio;}
			}

			/// <summary>
			/// implementation of ITypeFactorGroupGearT.GetVar ()
			/// </summary>
			/// <returns>returns interface as variable</returns>
			CMMXBaseVarsT.TypeFactorGroupGearT ITypeFactorGroupGearT.GetVar() {
				return this;
			}
		} //class TypeFactorGroupGearT : GenBaseComplexVar, ITypeFactorGroupGearT

		/// <summary>
		/// inner complex class for type FactorGroupCanItem
		/// </summary>
		public class TypeFactorGroupCanItemT : GenBaseComplexVar, ITypeFactorGroupCanItemT {
			// private fields needed for later access
			private TypeGearT gear;
			private DoubleVar oldRatio;

			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeFactorGroupCanItemT(string name, VariantFactory varFactory) 
				: base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member Gear
				Add(gear = new TypeGearT("Gear", varFactory));

				// initialize member OldRatio
				Add(oldRatio = new DoubleVar("OldRatio"));
				// OldRatio is saved but gets no initial value here, unlike the Ratio member of the
				// gear group.
				oldRatio.DefaultSaveData = true;



				// Set after Gear and OldRatio have been added, so both members are in place before
				// the variable is marked fixed.
				Fixed = true;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeFactorGroupCanItemT(TypeFactorGroupCanItemT source) : base(source) {
				// Copies reach the Gear and OldRatio members only through these fields, so they
				// are looked up again after the base copy.
				SetFields();
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeFactorGroupCanItemT(TypeFactorGroupCanItemT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				// Same field lookup as the public copy constructor, needed before the interface
				// getters are used on a copy.
				SetFields();
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);
			}

			/// <summary>
			/// initialise variable members
			/// </summary>
			private void SetFields() {
				// The member names must stay in step with the names given to Add in the naming
				// constructor.
				gear = (TypeGearT) Members["Gear"];
				oldRatio = (DoubleVar) Members["OldRatio"];
			}

			/// <summary>
			/// implementation of ITypeFactorGroupCanItemT.Gear
			/// </summary>
			ITypeGearT ITypeFactorGroupCanItemT.Gear {
				get {return gear;}
			}

			/// <summary>
			/// implementation of ITypeFactorGroupCanItemT.OldRatio
			/// </summary>
			DoubleVar ITypeFactorGroupCanItemT.OldRatio {
				get {return oldRatio;}
			}

			/// <summary>
			/// implementation of ITypeFactorGroupCanItemT.GetVar ()
			/// </summary>
			/// <returns>returns interface as variable</returns>
			CMMXBaseVarsT.TypeFactorGroupCanItemT ITypeFactorGroupCanItemT.GetVar() {
				return this;
			}
		} //class TypeFactorGroupCanItemT : GenBaseComplexVar, ITypeFactorGroupCanItemT

		/// <summary>
		/// inner complex class for type FactorGroupUnit
		/// </summary>
		public class TypeFactorGroupUnitT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeFactorGroupUnitT(string name, VariantFactory varFactory) 
				: base(name) {
				
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member FactorGroupUnit
				ParaEnum e = new ParaEnum(false);	
				// The values are not contiguous: 1 to 4 for the fixed units and 15 for a custom
				// unit, so 0 and 5 to 14 are rejected as InvalidSelection.
				e.Add("UnitPositionMm", 1);
				e.Add("UnitPositionInch", 2);
				e.Add("UnitPositionRevolution", 3);
				e.Add("UnitPositionDegree", 4);
				e.Add("UnitPositionCustom", 15);
				EnumEntries = e;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeFactorGroupUnitT(TypeFactorGroupUnitT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeFactorGroupUnitT(TypeFactorGroupUnitT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

            protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit(calcFactory);

                // Limits the value to 1 through 4 or 15, unless validators are deactivated by the
                // configuration flag.
                AddValidator(new Validator("IsEnumValue(this)",
					"InvalidSelection",
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public FactorGroupUnitEnum Value {
				// An integer such as 7 becomes an unnamed enum value here; only the validator
				// reports it.
				get {return (FactorGroupUnitEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeFactorGroupUnitT : IntVar

		/// <summary>
		/// inner complex class for type FactorGroupExponent
		/// </summary>
		public class TypeFactorGroupExponentT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeFactorGroupExponentT(string name, VariantFactory varFactory) : base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member FactorGroupExponent
				ParaEnum e = new ParaEnum(false);	
				// The stored value is the exponent shifted up by 7, so stored 0 means -7, stored 7
				// means 0 and stored 13 means 6; values outside 0 to 13 fail the IsEnumValue
				// check.
				e.Add("ExponentNegative7", 0);
				e.Add("ExponentNegative6", 1);
				e.Add("ExponentNegative5", 2);
				e.Add("ExponentNegative4", 3);
				e.Add("ExponentNegative3", 4);
				e.Add("ExponentNegative2", 5);
				e.Add("ExponentNegative1", 6);
				e.Add("Exponent0", 7);
				e.Add("Exponent1", 8);
				e.Add("Exponent2", 9);
				e.Add("Exponent3", 10);
				e.Add("Exponent4", 11);
				e.Add("Exponent5", 12);
				e.Add("Exponent6", 13);
				EnumEntries = e;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeFactorGroupExponentT(TypeFactorGroupExponentT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeFactorGroupExponentT(TypeFactorGroupExponentT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit(calcFactory);

				// Limits the stored value to 0 through 13, unless validators are deactivated by
				// the configuration flag.
				AddValidator(new Validator("IsEnumValue(this)",
					"InvalidSelection",
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public FactorGroupExponentEnum Value {
				// The enum value here is the stored index 0 to 13, not the exponent itself.
				get {return (FactorGroupExponentEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeFactorGroupExponentT : IntVar

		/// <summary>
		/// inner complex class for type InterfaceDigitalMode
		/// </summary>
		public class TypeInterfaceDigitalModeT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeInterfaceDigitalModeT(string name, VariantFactory varFactory) 
				: base(name) {
				
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member InterfaceDigitalMode
				ParaEnum e = new ParaEnum(false);	
				// Allowed values are 0 to 3 in this order; the validator rejects anything else.
				e.Add("InterfaceDigitalMode_SinglePositionSet",0);
				e.Add("InterfaceDigitalMode_JoggingTeaching",1);
				e.Add("InterfaceDigitalMode_SequencedPositionSets",2);
				e.Add("InterfaceDigitalMode_SynchronizationMode",3);
				EnumEntries = e;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeInterfaceDigitalModeT(TypeInterfaceDigitalModeT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeInterfaceDigitalModeT(TypeInterfaceDigitalModeT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);

				// Limits the value to 0 through 3, unless validators are deactivated by the
				// configuration flag.
				AddValidator(new Validator("IsEnumValue(this)",
					"InvalidSelection", 
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public InterfaceDigitalModeEnum Value {
				// An unlisted value passes through the cast unchanged.
				get {return (InterfaceDigitalModeEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeInterfaceDigitalModeT : IntVar

		/// <summary>
		/// inner complex class for type PositionList
		/// </summary>
		public class TypePositionListT : GenBaseArrayVar, ITypePositionListT {
			/// <summary>
			/// constructor for an array with a maximum size
			/// </summary>
			/// <param name="name">name of the variable</param>
			/// <param name="varFactory">variable factory</param>
			public TypePositionListT(string name, VariantFactory varFactory) 
				: base(name, new PositionListItemT("Item", varFactory)) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member PositionList
				TemplateMember.BeginInit();
				// Sixty-three entries are created, named Item0 to Item62; the index passed to the
				// interface indexer runs from 0 to 62 and matches the number in the name.
				Add(new PositionListItemT("Item0", varFactory));
				Add(new PositionListItemT("Item1", varFactory));
				Add(new PositionListItemT("Item2", varFactory));
				Add(new PositionListItemT("Item3", varFactory));
				Add(new PositionListItemT("Item4", varFactory));
				Add(new PositionListItemT("Item5", varFactory));
				Add(new PositionListItemT("Item6", varFactory));
				Add(new PositionListItemT("Item7", varFactory));
				Add(new PositionListItemT("Item8", varFactory));
				Add(new PositionListItemT("Item9", varFactory));
				Add(new PositionListItemT("Item10", varFactory));
				Add(new PositionListItemT("Item11", varFactory));
				Add(new PositionListItemT("Item12", varFactory));
				Add(new PositionListItemT("Item13", varFactory));
				Add(new PositionListItemT("Item14", varFactory));
				Add(new PositionListItemT("Item15", varFactory));
				Add(new PositionListItemT("Item16", varFactory));
				Add(new PositionListItemT("Item17", varFactory));
				Add(new PositionListItemT("Item18", varFactory));
				Add(new PositionListItemT("Item19", varFactory));
				Add(new PositionListItemT("Item20", varFactory));
				Add(new PositionListItemT("Item21", varFactory));
				Add(new PositionListItemT("Item22", varFactory));
				Add(new PositionListItemT("Item23", varFactory));
				Add(new PositionListItemT("Item24", varFactory));
				Add(new PositionListItemT("Item25", varFactory));
				Add(new PositionListItemT("Item26", varFactory));
				Add(new PositionListItemT("Item27", varFactory));
				Add(new PositionListItemT("Item28", varFactory));
				Add(new PositionListItemT("Item29", varFactory));
				Add(new PositionListItemT("Item30", varFactory));
				Add(new PositionListItemT("Item31", varFactory));
				Add(new PositionListItemT("Item32", varFactory));
				Add(new PositionListItemT("Item33", varFactory));
				Add(new PositionListItemT("Item34", varFactory));
				Add(new PositionListItemT("Item35", varFactory));
				Add(new PositionListItemT("Item36", varFactory));
				Add(new PositionListItemT("Item37", varFactory));
				Add(new PositionListItemT("Item38", varFactory));
				Add(new PositionListItemT("Item39", varFactory));
				Add(new PositionListItemT("Item40", varFactory));
				Add(new PositionListItemT("Item41", varFactory));
				Add(new PositionListItemT("Item42", varFactory));
				Add(new PositionListItemT("Item43", varFactory));
				Add(new PositionListItemT("Item44", varFactory));
				Add(new PositionListItemT("Item45", varFactory));
				Add(new PositionListItemT("Item46", varFactory));
				Add(new PositionListItemT("Item47", varFactory));
				Add(new PositionListItemT("Item48", varFactory));
				Add(new PositionListItemT("Item49", varFactory));
				Add(new PositionListItemT("Item50", varFactory));
				Add(new PositionListItemT("Item51", varFactory));
				Add(new PositionListItemT("Item52", varFactory));
				Add(new PositionListItemT("Item53", varFactory));
				Add(new PositionListItemT("Item54", varFactory));
				Add(new PositionListItemT("Item55", varFactory));
				Add(new PositionListItemT("Item56", varFactory));
				Add(new PositionListItemT("Item57", varFactory));
				Add(new PositionListItemT("Item58", varFactory));
				Add(new PositionListItemT("Item59", varFactory));
				Add(new PositionListItemT("Item60", varFactory));
				Add(new PositionListItemT("Item61", varFactory));
				Add(new PositionListItemT("Item62", varFactory));

			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypePositionListT(TypePositionListT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypePositionListT(TypePositionListT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)	{
				return;
			}

			/// <summary>
			/// Implementation of ITypePositionListT.this[i]
			/// </summary>
			/// <param name="i">index of the variable</param>
			/// <returns>returns a interface to the variable</returns>
			CMMXBaseVarsT.IPositionListItemT ITypePositionListT.this[int i] {
				// The cast assumes every member is a PositionListItemT; an index outside 0 to
				// Count - 1 goes to the Members indexer unchecked.
				get {return (CMMXBaseVarsT.IPositionListItemT) Members[i];}
			}

			/// <summary>
			/// Implementation of ITypePositionListT.GetCount()
			/// </summary>
			/// <returns>returns the number of struct elements of the variable array</returns>
			int ITypePositionListT.GetCount() {
				// For a list built by the naming constructor this is 63.
				return Count;
			}

			/// <summary>
			/// Implementation of ITypePositionListT.GetVar()
			/// </summary>
			/// <returns>returns the variable as a dynamically typed object</returns>
			CMMXBaseVarsT.TypePositionListT ITypePositionListT.GetVar() {
				return this;
			}
		} //class TypePositionListT : GenBaseArrayVar, ITypePositionListT

		/// <summary>
		/// inner complex class for type ProfileList
		/// </summary>
		public class TypeProfileListT : GenBaseArrayVar, ITypeProfileListT {
			/// <summary>
			/// constructor for an array with a maximum size
			/// </summary>
			/// <param name="name">name of the variable</param>
			/// <param name="varFactory">variable factory</param>
			public TypeProfileListT(string name, VariantFactory varFactory) 
				: base(name, new ProfileListItemT("Item", varFactory)) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member ProfileList
				TemplateMember.BeginInit();
				// Eight entries, Item0 to Item7, so valid indexes run from 0 to 7.
				Add(new ProfileListItemT("Item0", varFactory));
				Add(new ProfileListItemT("Item1", varFactory));
				Add(new ProfileListItemT("Item2", varFactory));
				Add(new ProfileListItemT("Item3", varFactory));
				Add(new ProfileListItemT("Item4", varFactory));
				Add(new ProfileListItemT("Item5", varFactory));
				Add(new ProfileListItemT("Item6", varFactory));
				Add(new ProfileListItemT("Item7", varFactory));
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeProfileListT(TypeProfileListT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeProfileListT(TypeProfileListT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions) {
				return;
			}

			/// <summary>
			/// Implementation of ITypeProfileListT.this[i]
			/// </summary>
			/// <param name="i">index of the variable</param>
			/// <returns>returns a interface to the variable</returns>
			CMMXBaseVarsT.IProfileListItemT ITypeProfileListT.this[int i] {
				// The cast assumes every member is a ProfileListItemT; the index is not
				// range-checked here.
				get {return (CMMXBaseVarsT.IProfileListItemT) Members[i];}
			}

			/// <summary>
			/// Implementation of ITypeProfileListT.GetCount()
			/// </summary>
			/// <returns>returns the number of struct elements of the variable array</returns>
			int ITypeProfileListT.GetCount() {
				// For a list built by the naming constructor this is 8.
				return Count;
			}

			/// <summary>
			/// Implementation of ITypeProfileListT.GetVar()
			/// </summary>
			/// <returns>returns the variable as a dynamically typed object</returns>
			CMMXBaseVarsT.TypeProfileListT ITypeProfileListT.GetVar() {
				return this;
			}
		} //class TypeProfileListT : GenBaseArrayVar, ITypeProfileListT

		/// <summary>
		/// inner complex class for type FlyingMeasureEdge
		/// </summary>
		public class TypeFlyingMeasureEdgeT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeFlyingMeasureEdgeT(string name, VariantFactory varFactory) 
				: base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member FlyingMeasureEdge
				ParaEnum e = new ParaEnum(false);
				// Only 0 and 2 are allowed; 1 is not an edge and fails IsEnumValue.
				e.Add("FlyingMeasureEdgeFalling", 0);
				e.Add("FlyingMeasureEdgeRising", 2);
				EnumEntries = e;
			}

			/// <summary>
			/// Copy Constructor
			/// </summary>
			/// <param name="source">source for new Instance</param>
			public TypeFlyingMeasureEdgeT(TypeFlyingMeasureEdgeT source) : base(source) {
			}

			/// <summary>
			/// Copy constructor with source
			/// </summary>
			/// <param name="source">source for new Instance</param>
			/// <param name="excludeExpressions">exclude expressions</param>
			/// <param name="beginInit">init</param>
			protected TypeFlyingMeasureEdgeT(TypeFlyingMeasureEdgeT source, bool beginInit, bool excludeExpressions) :
				base(source, beginInit, excludeExpressions)
			{
				return;
			}

			/// <summary>
			/// do variable initialization
			/// </summary>
			/// <param name="calcFactory">calcfactory</param>
			protected override void DoInit(CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);

				// Limits the value to 0 or 2, unless validators are deactivated by the
				// configuration flag.
				AddValidator(new Validator("IsEnumValue(this)",
					"InvalidSelection", 
                    "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// Value as enum
			/// </summary>
			public FlyingMeasureEdgeEnum Value {
				// A stored 1 comes back as an unnamed enum value, since the cast does not check
				// it.
				get {return (FlyingMeasureEdgeEnum) base.Value;}
				set {base.Value = (int)value;}
			}
			/// <summary>
			/// Int value
			/// </summary>
			public int IntValue {
				get {return (int) base.Value;}
				set {base.Value = value;}
			}
		} //class TypeFlyingMeasureEdgeT : IntVar

		/// <summary>
		/// inner complex class for type CommandControlRequest
		/// </summary>
		public partial class TypeCommandControlRequestT : IntVar {
			/// <summary>
			/// Constructor with name
			/// </summary>
			/// <param name="name">variable name</param>
			/// <param name="varFactory">variable factory</param>
			public TypeCommandControlRequestT(string name, VariantFactory varFactory) 
				: base(name) {
				// indicates that the variable shall be saved to xml file by default
				DefaultSaveData = true;

				// initialize member CommandControlRequest
				ParaEnum e = new ParaEnum(false);
				// The values 0 to 3 are in the same order as the names, with None as 0.
				e.Add("None", 0);
				e.Add("Upload", 1);
				e.Add("Download", 2);
				e.Add("Store", 3);
				EnumEntries = e;
			}
		} //class TypeCommandControlRequestT : IntVar
	} //class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
}
