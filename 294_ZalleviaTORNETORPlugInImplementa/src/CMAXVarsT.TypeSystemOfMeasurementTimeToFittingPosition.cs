/*
 * Defines the nested variable groups of TypeSystemOfMeasurementT for time, mass, force ramp,
 * length, fitting position and pressure. Each group is a GenBaseComplexVar made of named child
 * variables. A name constructor creates the children, mostly through the VariantFactory, registers
 * each one with Add under a fixed string name and then sets Fixed. Copy constructors hand the
 * source to the base and then call SetFields, which looks the children up again in Members by
 * those same strings and casts them back to their concrete types. The children are reached only
 * through explicit interface implementations, and every GetVar returns the object itself.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
/// <summary>
/// Set of variables of the CMAX plug-in.
/// </summary>
public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT {

public partial class TypeSystemOfMeasurementT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.ITypeSystemOfMeasurementT {

	public partial class TimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.ITimeT {

		/// <summary>
		/// Passes the source and both flags to the base constructor. The cast to GenBaseComplexVar
		/// picks the base overload that takes the flags. SetFields then binds the shortcut fields
		/// to the new object's own members, because no field is assigned anywhere else in this
		/// constructor.
		/// </summary>
		protected TimeT (CMAXVarsT.TypeSystemOfMeasurementT.TimeT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields ();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields () {
			// The lookup strings must match the names the members were added under exactly. The
			// cast throws InvalidCastException if the member stored under that name has another
			// runtime type.
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members ["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.TimeT.ConfigurationT)Members ["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.ITimeT]
		/// <summary>
		/// This is an explicit interface implementation, so it can only be reached through an
		/// ITimeT reference. The concrete factor field is handed out as the
		/// ITypeSystemOfMeasurementFactorT interface.
		/// </summary>
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.ITimeT.Factor {
			get { return factor; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.ITimeT.Configuration {
			get { return configuration; }
		}
		/// <summary>
		/// Returning this lets a caller that holds only the ITimeT interface get back the concrete
		/// TimeT. It then has the full GenBaseComplexVar surface without casting.
		/// </summary>
		CMAXVarsT.TypeSystemOfMeasurementT.TimeT CMAXVarsT.TypeSystemOfMeasurementT.ITimeT.GetVar () {
			return this;
		}
		#endregion

		/// <summary>
		/// Holds the decimal places and the time unit variable of the time group. This is the same
		/// two-member layout that the mass, force ramp, length and fitting position groups use for
		/// their own ConfigurationT.
		/// </summary>
		public class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT {
			private CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
			private CMAXVarsT.TypeSystemOfMeasurementUnitTimeT unit;

			/// <summary>
			/// DefaultSaveData is set on the container before any child is added. The children are
			/// then registered in a fixed order, and Fixed is set to true only after the last Add.
			/// </summary>
			public ConfigurationT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
				this.DefaultSaveData = true;
				// The assignment inside the Add call keeps the shortcut field and the registered
				// member as the same object. The string "DecimalPlaces" is the key that SetFields
				// later reads back.
				Add (decimalPlaces = new CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
				Add (unit = new CMAXVarsT.TypeSystemOfMeasurementUnitTimeT("Unit", varFactory));
				// Fixed is set only once both members are in place. A new member's Add call
				// belongs above this line, and its name and type must also be added to SetFields.
				Fixed = true;
			}

			/// <summary>
			/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
			/// </summary>
			/// <param name="source">Object to copy from.</param>
			public ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.TimeT.ConfigurationT source) : base(source) {
				// The base copy constructor does not assign this class's private fields. Without
				// this call, decimalPlaces and unit would stay null on the copy even though
				// Members holds the copied children.
				SetFields();
			}

			/// <summary>
			/// This overload is protected, so only this class and derived classes can use it. It
			/// forwards beginInit and excludeExpressions untouched to the base and then rebinds the
			/// shortcut fields just as the public copy constructor does.
			/// </summary>
			protected ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.TimeT.ConfigurationT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
				SetFields();
			}
			/// <summary>
			/// Define access shortcuts to variables.
			/// </summary>
			private void SetFields() {
				// The member types here must be the exact classes created in the name constructor.
				// Those are TypeSystemOfMeasurementDecimalPlacesT under "DecimalPlaces" and
				// TypeSystemOfMeasurementUnitTimeT under "Unit".
				decimalPlaces = (CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
				unit = (CMAXVarsT.TypeSystemOfMeasurementUnitTimeT)Members["Unit"];
			}
			#region  [ITypeSystemOfMeasurementT.TimeT.IConfigurationT]
			/// <summary>
			/// Unlike the Factor property of the outer group, these properties return the concrete
			/// child types rather than interfaces.
			/// </summary>
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT.DecimalPlaces {
				get { return decimalPlaces; }
			}
			CMAXVarsT.TypeSystemOfMeasurementUnitTimeT CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT.Unit {
				get { return unit; }
			}
			CMAXVarsT.TypeSystemOfMeasurementT.TimeT.ConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT.GetVar () {
				return this;
			}
			#endregion
		}

		public interface IConfigurationT {
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
			CMAXVarsT.TypeSystemOfMeasurementUnitTimeT Unit { get; }
			CMAXVarsT.TypeSystemOfMeasurementT.TimeT.ConfigurationT GetVar ();
		}
	}



	/// <summary>
	/// Groups four children: Index, OldIndex, Factor and Configuration. Index and OldIndex are both
	/// TypeSystemOfMeasurementMassT instances.
	/// </summary>
	public class MassT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.IMassT {
		private CMAXVarsT.TypeSystemOfMeasurementMassT index;
		private CMAXVarsT.TypeSystemOfMeasurementMassT oldIndex;
		private CMAXVarsT.TypeSystemOfMeasurementFactorT factor;
		private CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT configuration;

		/// <summary>
		/// Index and OldIndex are created from the same class with different names, so only their
		/// registered names tell them apart in Members. Configuration is itself a complex variable
		/// with its own two children.
		/// </summary>
		public MassT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
			this.DefaultSaveData = true;
			// The name "Index" is the key that SetFields uses to find this child again in a copy.
			Add (index = new CMAXVarsT.TypeSystemOfMeasurementMassT("Index", varFactory));
			// OldIndex has the same type as Index. Swapping the two strings here or in SetFields
			// would silently bind each field to the other member, because the casts would still
			// succeed.
			Add (oldIndex = new CMAXVarsT.TypeSystemOfMeasurementMassT("OldIndex", varFactory));
			Add (factor = new CMAXVarsT.TypeSystemOfMeasurementFactorT("Factor", varFactory));
			Add (configuration = new CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT("Configuration", varFactory));
			// Set only after all four Add calls, which keeps the member set complete before the
			// flag is raised.
			Fixed = true;
		}

		/// <summary>
		/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
		/// </summary>
		/// <param name="source">Object to copy from.</param>
		public MassT (CMAXVarsT.TypeSystemOfMeasurementT.MassT source) : base(source) {
			// Rebinds all four shortcut fields to the children that now sit in this copy's
			// Members. Until it runs, every one of them is null.
			SetFields();
		}

		/// <summary>
		/// Forwards the flags to the base overload chosen by the GenBaseComplexVar cast. SetFields
		/// then restores the shortcuts.
		/// </summary>
		protected MassT (CMAXVarsT.TypeSystemOfMeasurementT.MassT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields() {
			// Each lookup string and cast type mirrors one Add call in the name constructor.
			// Adding a member there without a matching line here leaves its field null in every
			// copy.
			index = (CMAXVarsT.TypeSystemOfMeasurementMassT)Members["Index"];
			oldIndex = (CMAXVarsT.TypeSystemOfMeasurementMassT)Members["OldIndex"];
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT)Members["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.IMassT]
		/// <summary>
		/// Index and OldIndex are exposed as the concrete TypeSystemOfMeasurementMassT, while
		/// Factor is narrowed to its interface type.
		/// </summary>
		CMAXVarsT.TypeSystemOfMeasurementMassT CMAXVarsT.TypeSystemOfMeasurementT.IMassT.Index {
			get { return index; }
		}
		CMAXVarsT.TypeSystemOfMeasurementMassT CMAXVarsT.TypeSystemOfMeasurementT.IMassT.OldIndex {
			get { return oldIndex; }
		}
		/// <summary>
		/// The field is a concrete TypeSystemOfMeasurementFactorT, and it is returned here as
		/// ITypeSystemOfMeasurementFactorT.
		/// </summary>
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.IMassT.Factor {
			get { return factor; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.IMassT.Configuration {
			get { return configuration; }
		}
		/// <summary>
		/// Gives an IMassT holder the concrete MassT back without a cast.
		/// </summary>
		CMAXVarsT.TypeSystemOfMeasurementT.MassT CMAXVarsT.TypeSystemOfMeasurementT.IMassT.GetVar () {
			return this;
		}
		#endregion

		/// <summary>
		/// Holds the decimal places and the mass unit of the mass group. The Unit member is typed
		/// TypeSystemOfMeasurementUnitMassT.
		/// </summary>
		public class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT {
			private CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
			private CMAXVarsT.TypeSystemOfMeasurementUnitMassT unit;

			/// <summary>
			/// DefaultSaveData is set before the children are added. Fixed is set after both are
			/// registered.
			/// </summary>
			public ConfigurationT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
				this.DefaultSaveData = true;
				Add (decimalPlaces = new CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
				Add (unit = new CMAXVarsT.TypeSystemOfMeasurementUnitMassT("Unit", varFactory));
				Fixed = true;
			}

			/// <summary>
			/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
			/// </summary>
			/// <param name="source">Object to copy from.</param>
			public ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT source) : base(source) {
				// Rebinds decimalPlaces and unit to the copied children. Without this call both
				// fields stay null.
				SetFields();
			}

			protected ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
				SetFields();
			}
			/// <summary>
			/// Define access shortcuts to variables.
			/// </summary>
			private void SetFields() {
				// These strings and types must match the two Add calls in the name constructor of
				// this class.
				decimalPlaces = (CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
				unit = (CMAXVarsT.TypeSystemOfMeasurementUnitMassT)Members["Unit"];
			}
			#region  [ITypeSystemOfMeasurementT.MassT.IConfigurationT]
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT.DecimalPlaces {
				get { return decimalPlaces; }
			}
			CMAXVarsT.TypeSystemOfMeasurementUnitMassT CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT.Unit {
				get { return unit; }
			}
			CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT.GetVar () {
				return this;
			}
			#endregion
		}

		public interface IConfigurationT {
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
			CMAXVarsT.TypeSystemOfMeasurementUnitMassT Unit { get; }
			CMAXVarsT.TypeSystemOfMeasurementT.MassT.ConfigurationT GetVar ();
		}
	}



	/// <summary>
	/// Has the same four-child layout as MassT. Index and OldIndex are typed
	/// TypeSystemOfMeasurementForceRampT, and the nested ConfigurationT uses a force-ramp unit
	/// type.
	/// </summary>
	public class ForceRampT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT {
		private CMAXVarsT.TypeSystemOfMeasurementForceRampT index;
		private CMAXVarsT.TypeSystemOfMeasurementForceRampT oldIndex;
		private CMAXVarsT.TypeSystemOfMeasurementFactorT factor;
		private CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT configuration;

		/// <summary>
		/// Adds Index, OldIndex, Factor and Configuration, then sets Fixed. SetFields depends on
		/// these four names.
		/// </summary>
		public ForceRampT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
			this.DefaultSaveData = true;
			Add (index = new CMAXVarsT.TypeSystemOfMeasurementForceRampT("Index", varFactory));
			Add (oldIndex = new CMAXVarsT.TypeSystemOfMeasurementForceRampT("OldIndex", varFactory));
			Add (factor = new CMAXVarsT.TypeSystemOfMeasurementFactorT("Factor", varFactory));
			Add (configuration = new CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT("Configuration", varFactory));
			Fixed = true;
		}

		/// <summary>
		/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
		/// </summary>
		/// <param name="source">Object to copy from.</param>
		public ForceRampT (CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT source) : base(source) {
			// Restores the four shortcut fields from Members after the base copy. Without it they
			// are null.
			SetFields();
		}

		protected ForceRampT (CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields() {
			// Index and OldIndex are cast to the same type, so an exchange of their names would go
			// unnoticed at run time.
			index = (CMAXVarsT.TypeSystemOfMeasurementForceRampT)Members["Index"];
			oldIndex = (CMAXVarsT.TypeSystemOfMeasurementForceRampT)Members["OldIndex"];
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT)Members["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.IForceRampT]
		CMAXVarsT.TypeSystemOfMeasurementForceRampT CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT.Index {
			get { return index; }
		}
		CMAXVarsT.TypeSystemOfMeasurementForceRampT CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT.OldIndex {
			get { return oldIndex; }
		}
		/// <summary>
		/// Returns the concrete factor field as its interface type.
		/// </summary>
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT.Factor {
			get { return factor; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT.Configuration {
			get { return configuration; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT.GetVar () {
			return this;
		}
		#endregion

		/// <summary>
		/// Holds the decimal places and a TypeSystemOfMeasurementUnitForceRampT unit. Both copy
		/// paths rebind them through SetFields.
		/// </summary>
		public class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT {
			private CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
			private CMAXVarsT.TypeSystemOfMeasurementUnitForceRampT unit;

			public ConfigurationT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
				this.DefaultSaveData = true;
				Add (decimalPlaces = new CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
				Add (unit = new CMAXVarsT.TypeSystemOfMeasurementUnitForceRampT("Unit", varFactory));
				Fixed = true;
			}

			/// <summary>
			/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
			/// </summary>
			/// <param name="source">Object to copy from.</param>
			public ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT source) : base(source) {
				SetFields();
			}

			protected ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
				SetFields();
			}
			/// <summary>
			/// Define access shortcuts to variables.
			/// </summary>
			private void SetFields() {
				decimalPlaces = (CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
				unit = (CMAXVarsT.TypeSystemOfMeasurementUnitForceRampT)Members["Unit"];
			}
			#region  [ITypeSystemOfMeasurementT.ForceRampT.IConfigurationT]
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT.DecimalPlaces {
				get { return decimalPlaces; }
			}
			CMAXVarsT.TypeSystemOfMeasurementUnitForceRampT CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT.Unit {
				get { return unit; }
			}
			CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT.GetVar () {
				return this;
			}
			#endregion
		}

		public interface IConfigurationT {
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
			CMAXVarsT.TypeSystemOfMeasurementUnitForceRampT Unit { get; }
			CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.ConfigurationT GetVar ();
		}
	}



	/// <summary>
	/// Has the same four-child layout as MassT. Index and OldIndex are typed
	/// TypeSystemOfMeasurementLengthT, and the nested ConfigurationT uses a length unit type.
	/// </summary>
	public class LengthT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.ILengthT {
		private CMAXVarsT.TypeSystemOfMeasurementLengthT index;
		private CMAXVarsT.TypeSystemOfMeasurementLengthT oldIndex;
		private CMAXVarsT.TypeSystemOfMeasurementFactorT factor;
		private CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT configuration;

		/// <summary>
		/// Registers the four children by name before setting Fixed. The names must stay in step
		/// with SetFields.
		/// </summary>
		public LengthT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
			this.DefaultSaveData = true;
			Add (index = new CMAXVarsT.TypeSystemOfMeasurementLengthT("Index", varFactory));
			Add (oldIndex = new CMAXVarsT.TypeSystemOfMeasurementLengthT("OldIndex", varFactory));
			Add (factor = new CMAXVarsT.TypeSystemOfMeasurementFactorT("Factor", varFactory));
			Add (configuration = new CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT("Configuration", varFactory));
			Fixed = true;
		}

		/// <summary>
		/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
		/// </summary>
		/// <param name="source">Object to copy from.</param>
		public LengthT (CMAXVarsT.TypeSystemOfMeasurementT.LengthT source) : base(source) {
			// Binds the shortcut fields to the copy's members. Without this call every field is
			// null after base(source).
			SetFields();
		}

		protected LengthT (CMAXVarsT.TypeSystemOfMeasurementT.LengthT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields() {
			// Each name and cast here pairs with one Add in the name constructor.
			index = (CMAXVarsT.TypeSystemOfMeasurementLengthT)Members["Index"];
			oldIndex = (CMAXVarsT.TypeSystemOfMeasurementLengthT)Members["OldIndex"];
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT)Members["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.ILengthT]
		CMAXVarsT.TypeSystemOfMeasurementLengthT CMAXVarsT.TypeSystemOfMeasurementT.ILengthT.Index {
			get { return index; }
		}
		CMAXVarsT.TypeSystemOfMeasurementLengthT CMAXVarsT.TypeSystemOfMeasurementT.ILengthT.OldIndex {
			get { return oldIndex; }
		}
		/// <summary>
		/// Factor is exposed as the interface type, while Index and OldIndex keep their concrete
		/// type.
		/// </summary>
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.ILengthT.Factor {
			get { return factor; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.ILengthT.Configuration {
			get { return configuration; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.LengthT CMAXVarsT.TypeSystemOfMeasurementT.ILengthT.GetVar () {
			return this;
		}
		#endregion

		/// <summary>
		/// Holds the decimal places and a TypeSystemOfMeasurementUnitLengthT unit.
		/// </summary>
		public class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT {
			private CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
			private CMAXVarsT.TypeSystemOfMeasurementUnitLengthT unit;

			public ConfigurationT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
				this.DefaultSaveData = true;
				Add (decimalPlaces = new CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
				Add (unit = new CMAXVarsT.TypeSystemOfMeasurementUnitLengthT("Unit", varFactory));
				Fixed = true;
			}

			/// <summary>
			/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
			/// </summary>
			/// <param name="source">Object to copy from.</param>
			public ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT source) : base(source) {
				SetFields();
			}

			protected ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
				SetFields();
			}
			/// <summary>
			/// Define access shortcuts to variables.
			/// </summary>
			private void SetFields() {
				decimalPlaces = (CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
				unit = (CMAXVarsT.TypeSystemOfMeasurementUnitLengthT)Members["Unit"];
			}
			#region  [ITypeSystemOfMeasurementT.LengthT.IConfigurationT]
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT.DecimalPlaces {
				get { return decimalPlaces; }
			}
			CMAXVarsT.TypeSystemOfMeasurementUnitLengthT CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT.Unit {
				get { return unit; }
			}
			CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT.GetVar () {
				return this;
			}
			#endregion
		}

		public interface IConfigurationT {
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
			CMAXVarsT.TypeSystemOfMeasurementUnitLengthT Unit { get; }
			CMAXVarsT.TypeSystemOfMeasurementT.LengthT.ConfigurationT GetVar ();
		}
	}



	/// <summary>
	/// Unlike the mass, force ramp and length groups, this group has only two children, Factor and
	/// Configuration, with no Index or OldIndex.
	/// </summary>
	public class FittingPositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.IFittingPositionT {
		private CMAXVarsT.TypeSystemOfMeasurementFactorT factor;
		private CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT configuration;

		/// <summary>
		/// Adds Factor and then Configuration, and sets Fixed after both.
		/// </summary>
		public FittingPositionT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
			this.DefaultSaveData = true;
			Add (factor = new CMAXVarsT.TypeSystemOfMeasurementFactorT("Factor", varFactory));
			Add (configuration = new CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT("Configuration", varFactory));
			Fixed = true;
		}

		/// <summary>
		/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
		/// </summary>
		/// <param name="source">Object to copy from.</param>
		public FittingPositionT (CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT source) : base(source) {
			// Rebinds factor and configuration from Members. Otherwise both remain null on the
			// copy.
			SetFields();
		}

		protected FittingPositionT (CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields() {
			// Only these two names are looked up, matching the two Add calls above.
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT)Members["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.IFittingPositionT]
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.IFittingPositionT.Factor {
			get { return factor; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.IFittingPositionT.Configuration {
			get { return configuration; }
		}
		CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT CMAXVarsT.TypeSystemOfMeasurementT.IFittingPositionT.GetVar () {
			return this;
		}
		#endregion

		/// <summary>
		/// The unit here is a plain IntVar rather than a dedicated unit class. The interface below
		/// therefore exposes it as IntVar.
		/// </summary>
		public class ConfigurationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT {
			private CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
			private Zallevia.EditorSDK.Data.IntVar unit;

			/// <summary>
			/// DecimalPlaces is created through the VariantFactory, while Unit is constructed
			/// directly from its name alone.
			/// </summary>
			public ConfigurationT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
				this.DefaultSaveData = true;
				Add (decimalPlaces = new CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
				// Unlike the other units in this group, this IntVar is built with the name only
				// and no VariantFactory.
				Add (unit = new Zallevia.EditorSDK.Data.IntVar("Unit"));
				// The container's DefaultSaveData is set above, and this line sets the same flag
				// on the unit child itself.
				unit.DefaultSaveData = true;
				Fixed = true;
			}

			/// <summary>
			/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
			/// </summary>
			/// <param name="source">Object to copy from.</param>
			public ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT source) : base(source) {
				SetFields();
			}

			protected ConfigurationT (CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
				SetFields();
			}

			/// <summary>
			/// Passes calcFactory straight to the base initialization and adds no step of its own.
			/// </summary>
			protected override void DoInit (CalculatorFactory calcFactory) {
				base.DoInit (calcFactory);
			}
			/// <summary>
			/// Define access shortcuts to variables.
			/// </summary>
			private void SetFields() {
				decimalPlaces = (CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
				// The cast is to IntVar, matching the type created under "Unit" in the name
				// constructor.
				unit = (Zallevia.EditorSDK.Data.IntVar)Members["Unit"];
			}
			#region  [ITypeSystemOfMeasurementT.FittingPosition.IConfigurationT]
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT.DecimalPlaces {
				get { return decimalPlaces; }
			}
			/// <summary>
			/// Returns the IntVar itself, so callers work with it directly rather than through a
			/// unit wrapper.
			/// </summary>
			Zallevia.EditorSDK.Data.IntVar CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT.Unit {
				get { return unit; }
			}
			CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT.GetVar () {
				return this;
			}
			#endregion
		}

		/// <summary>
		/// Its Unit property is typed IntVar, unlike the time, mass, force ramp and length
		/// configuration interfaces.
		/// </summary>
		public interface IConfigurationT {
			CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
			Zallevia.EditorSDK.Data.IntVar Unit { get; }
			CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.ConfigurationT GetVar ();
		}
	}



	public partial class PressureT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMAXVarsT.TypeSystemOfMeasurementT.IPressureT {
		/// <summary>
		/// Index and OldIndex are both TypeSystemOfMeasurementPressureT. The layout matches the
		/// mass, force ramp and length groups.
		/// </summary>
		private CMAXVarsT.TypeSystemOfMeasurementPressureT index;
		private CMAXVarsT.TypeSystemOfMeasurementPressureT oldIndex;
		private CMAXVarsT.TypeSystemOfMeasurementFactorT factor;
		private CMAXVarsT.TypeSystemOfMeasurementT.PressureT.ConfigurationT configuration;

		/// <summary>
		/// Registers Index, OldIndex, Factor and Configuration in that order, then sets Fixed.
		/// </summary>
		public PressureT (string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
			this.DefaultSaveData = true;
			Add (index = new CMAXVarsT.TypeSystemOfMeasurementPressureT("Index", varFactory));
			Add (oldIndex = new CMAXVarsT.TypeSystemOfMeasurementPressureT("OldIndex", varFactory));
			Add (factor = new CMAXVarsT.TypeSystemOfMeasurementFactorT("Factor", varFactory));
			Add (configuration = new CMAXVarsT.TypeSystemOfMeasurementT.PressureT.ConfigurationT("Configuration", varFactory));
			Fixed = true;
		}

		/// <summary>
		/// Copy constructor. Creates a copy of the variable. The result is undefined, if the source variable is not fully initialized.
		/// </summary>
		/// <param name="source">Object to copy from.</param>
		public PressureT (CMAXVarsT.TypeSystemOfMeasurementT.PressureT source) : base(source) {
			// Rebinds all four shortcut fields, including configuration, to the copied members.
			SetFields();
		}

		protected PressureT (CMAXVarsT.TypeSystemOfMeasurementT.PressureT source, bool beginInit, bool excludeExpressions) : base((Zallevia.EditorSDK.Data.GenBaseComplexVar)source, beginInit, excludeExpressions) {
			SetFields();
		}
		/// <summary>
		/// Define access shortcuts to variables.
		/// </summary>
		private void SetFields() {
			// Each name and cast mirrors an Add call in the name constructor. A mismatch either
			// leaves a field unbound or throws on the cast.
			index = (CMAXVarsT.TypeSystemOfMeasurementPressureT)Members["Index"];
			oldIndex = (CMAXVarsT.TypeSystemOfMeasurementPressureT)Members["OldIndex"];
			factor = (CMAXVarsT.TypeSystemOfMeasurementFactorT)Members["Factor"];
			configuration = (CMAXVarsT.TypeSystemOfMeasurementT.PressureT.ConfigurationT)Members["Configuration"];
		}
		#region  [ITypeSystemOfMeasurementT.IPressureT]
		CMAXVarsT.TypeSystemOfMeasurementPressureT CMAXVarsT.TypeSystemOfMeasurementT.IPressureT.Index {
			get { return index; }
		}
		CMAXVarsT.TypeSystemOfMeasurementPressureT CMAXVarsT.TypeSystemOfMeasurementT.IPressureT.OldIndex {
			get { return oldIndex; }
		}
		/// <summary>
		/// Returns the concrete factor field as ITypeSystemOfMeasurementFactorT, in the same way as
		/// the other groups.
		/// </summary>
		CMAXVarsT.ITypeSystemOfMeasurementFactorT CMAXVarsT.TypeSystemOfMeasurementT.IPressureT.Factor {
			get { return factor; }
		}
		#endregion
	}
}


}
}
