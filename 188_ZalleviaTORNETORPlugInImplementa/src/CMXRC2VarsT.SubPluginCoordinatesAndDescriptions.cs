/*
 * Defines the editor variable tree for a drive's sub-plugin data, coordinates, nested description
 * lists, firmware version strings and system entries, each as a complex or array variable built
 * from named members. A name constructor creates the members with Add, marks them for default
 * saving and then sets Fixed. The copy constructors leave member creation to the base and call
 * SetFields, which looks each member up by the same name and caches it in a field. Explicit
 * interface properties hand out those cached members, and each GetVar returns the concrete
 * variable behind its interface.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	using System;

	using Zallevia.Common;
	using Zallevia.Common.Parameter;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Version dependent variable definitions.
	/// </summary>
	public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
	{
		#region modifiles
		public partial class TypeSubPluginDataT : GenBaseComplexVar, ITypeSubPluginDataT
		{
			/// <summary>
			/// Rebinds every cached field from Members by name; each key must match the name that
			/// member was created with, and each cast throws InvalidCastException if the stored
			/// member has another type, for example if "JointType" were held as a plain IntVar
			/// rather than a JointTypeT.
			/// </summary>
			private void SetFields()
			{
				this.name = (StringVar)Members["Name"];
				this.id = (StringVar)Members["Id"];
				this.busId = (IntVar)Members["BusId"];
				this.d2DFactor = (DoubleVar)Members["D2DFactor"];
				this.jointSignPositive = (BoolVar)Members["JointSignPositive"];
				this.jointType = (JointTypeT)Members["JointType"];
				this.endPointPositive = (TypePluginValueT)Members["EndPointPositive"];
				this.endPointNegative = (TypePluginValueT)Members["EndPointNegative"];
				this.velocityMin = (TypePluginValueT)Members["VelocityMin"];
				this.velocityMax = (TypePluginValueT)Members["VelocityMax"];
				this.acceleration = (TypePluginValueT)Members["Acceleration"];
				this.deceleration = (TypePluginValueT)Members["Deceleration"];
				this.jerk = (TypePluginValueT)Members["Jerk"];
			}
			/// <summary>
			/// Members are exposed only through explicit ITypeSubPluginDataT implementations, so
			/// callers must hold the interface; each getter returns the field cached by SetFields,
			/// with no lookup in Members.
			/// </summary>
			StringVar ITypeSubPluginDataT.Name
			{
				get { return this.name; }
			}
			StringVar ITypeSubPluginDataT.Id
			{
				get { return this.id; }
			}
			IntVar ITypeSubPluginDataT.BusId
			{
				get { return this.busId; }
			}
			DoubleVar ITypeSubPluginDataT.D2DFactor
			{
				get { return this.d2DFactor; }
			}
			BoolVar ITypeSubPluginDataT.JointSignPositive
			{
				get { return this.jointSignPositive; }
			}
			JointTypeT ITypeSubPluginDataT.JointType
			{
				get { return this.jointType; }
			}
			ITypePluginValueT ITypeSubPluginDataT.EndPointPositive
			{
				get { return this.endPointPositive; }
			}
			ITypePluginValueT ITypeSubPluginDataT.EndPointNegative
			{
				get { return this.endPointNegative; }
			}
			ITypePluginValueT ITypeSubPluginDataT.VelocityMin
			{
				get { return this.velocityMin; }
			}
			ITypePluginValueT ITypeSubPluginDataT.VelocityMax
			{
				get { return this.velocityMax; }
			}
			ITypePluginValueT ITypeSubPluginDataT.Acceleration
			{
				get { return this.acceleration; }
			}
			ITypePluginValueT ITypeSubPluginDataT.Deceleration
			{
				get { return this.deceleration; }
			}
			ITypePluginValueT ITypeSubPluginDataT.Jerk
			{
				get { return this.jerk; }
			}
			
			/// <summary>
			/// Lets code that holds only the interface get back the concrete variable, which is
			/// this same instance.
			/// </summary>
			TypeSubPluginDataT ITypeSubPluginDataT.GetVar()
			{
				return this;
			}
			
			//begin class definitions

		public class JointTypeT : IntVar
		{
	
			/// <summary>
			/// Builds an integer variable whose allowed values are given by an enum table and marks
			/// it for default saving; varFactory is not used here.
			/// </summary>
			public JointTypeT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;

				// Create and fill enum table
				ParaEnum enums = new ParaEnum(false);
				enums.Add("Linear", (int)JointTypeEnum.Linear);
				enums.Add("Rotation", (int)JointTypeEnum.Rotation);

				// Assign enum table
				EnumEntries = enums;
			}

			/// <summary>
			/// The copy constructors add nothing beyond the base; the enum table is assigned only
			/// in the name constructor above.
			/// </summary>
			public JointTypeT(JointTypeT source) : base(source)
			{
			}

			protected JointTypeT(JointTypeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Typsafe value in/out
			/// </summary>
			new public JointTypeEnum Value
			{
				// C# does not range-check this cast, so a stored 5 reads back as (JointTypeEnum)5
				// instead of failing; because Value is declared with new, which property runs
				// depends on the static type of the reference.
				get {return (JointTypeEnum)base.Value;}
				set {base.Value = (int)value;}
			}
	
			/// <summary>
			/// Typeunsafe value in/out
			/// </summary>
			public int IntValue
			{
				// Reads the same stored integer as Value, without the enum cast, for code that
				// works with raw numbers.
				get {return base.Value;}
				set {base.Value = value;}
			}
		}

		public enum JointTypeEnum : int
		{
			/// <summary>
			/// Fixed at 0 and 1 to match the numbers put into the enum table by the JointTypeT
			/// constructor.
			/// </summary>
			Linear=0, Rotation=1
		}
	
			//--------------------- End class definitions
		}
		public class TypeCoordinatesT : GenBaseComplexVar, ITypeCoordinatesT
		{
			/// <summary>
			/// Cached references to the two members, set by the constructor and by SetFields in the
			/// copy constructors.
			/// </summary>
			DisplacementsT displacements;
			OrientationAngleT orientationAngle;
			public TypeCoordinatesT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				// Add and the field assignment happen in one expression, so the cached field and
				// the registered member are the same object from the start.
				Add(displacements = new DisplacementsT("Displacements", varFactory));
				Add(orientationAngle = new OrientationAngleT("OrientationAngle", varFactory));
				// Set after the last Add, the same order used by every complex type in this file.
				Fixed = true;
			}
			public TypeCoordinatesT(TypeCoordinatesT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected TypeCoordinatesT(TypeCoordinatesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
			// Set all fields
			private void SetFields()
			{
				// The keys "Displacements" and "OrientationAngle" must stay equal to the names
				// passed in the name constructor, or a copy cannot find its members.
				this.displacements = (DisplacementsT)Members["Displacements"];
				this.orientationAngle = (OrientationAngleT)Members["OrientationAngle"];
			}
			/// <summary>
			/// The return type is the nested interface, so callers reach X, Y, Z and A, B, C only
			/// through IDisplacementsT and IOrientationAngleT.
			/// </summary>
			TypeCoordinatesT.IDisplacementsT ITypeCoordinatesT.Displacements
			{
				get { return displacements;}
			}
			TypeCoordinatesT.IOrientationAngleT ITypeCoordinatesT.OrientationAngle
			{
				get { return orientationAngle;}
			}
			TypeCoordinatesT ITypeCoordinatesT.GetVar()
			{
				return this;
			}
	
			//begin class definitions

		public class OrientationAngleT : GenBaseComplexVar, TypeCoordinatesT.IOrientationAngleT
		{
			/// <summary>
			/// Three angle components, stored in Members under "A", "B" and "C".
			/// </summary>
			DoubleVar a,b,c;
			public OrientationAngleT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				Add(a = new DoubleVar("A"));
				Add(b = new DoubleVar("B"));
				Add(c = new DoubleVar("C"));
				// Each component is marked for default saving on its own, besides the flag on the
				// container itself; the order of these three lines has no effect.
				c.DefaultSaveData = true;
				b.DefaultSaveData = true;
				a.DefaultSaveData = true;
				Fixed = true;
			}
			public OrientationAngleT(OrientationAngleT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected OrientationAngleT(OrientationAngleT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Adds no step of its own to the base initialization.
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				this.a = (DoubleVar)Members["A"];
				this.b = (DoubleVar)Members["B"];
				this.c = (DoubleVar)Members["C"];
			}
			DoubleVar TypeCoordinatesT.IOrientationAngleT.A
			{
				get { return this.a; }
			}
			DoubleVar TypeCoordinatesT.IOrientationAngleT.B
			{
				get { return this.b; }
			}
			DoubleVar TypeCoordinatesT.IOrientationAngleT.C
			{
				get { return this.c; }
			}
			OrientationAngleT TypeCoordinatesT.IOrientationAngleT.GetVar()
			{
				return this;
			}
	
			//--------------------- End class definitions
		}
	
			//end class definitions

		public class DisplacementsT : GenBaseComplexVar, TypeCoordinatesT.IDisplacementsT
		{
			/// <summary>
			/// Three displacement components, stored in Members under "X", "Y" and "Z".
			/// </summary>
			DoubleVar x,y,z;
			public DisplacementsT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				Add(x = new DoubleVar("X"));
				Add(y = new DoubleVar("Y"));
				Add(z = new DoubleVar("Z"));
				y.DefaultSaveData = true;
				x.DefaultSaveData = true;
				z.DefaultSaveData = true;
				Fixed = true;
			}
			public DisplacementsT(DisplacementsT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected DisplacementsT(DisplacementsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// As in OrientationAngleT, this only forwards to the base initialization.
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				this.x = (DoubleVar)Members["X"];
				this.y = (DoubleVar)Members["Y"];
				this.z = (DoubleVar)Members["Z"];
			}
			DoubleVar TypeCoordinatesT.IDisplacementsT.X
			{
				get { return this.x; }
			}
			DoubleVar TypeCoordinatesT.IDisplacementsT.Y
			{
				get { return this.y; }
			}
			DoubleVar TypeCoordinatesT.IDisplacementsT.Z
			{
				get { return this.z; }
			}
			DisplacementsT TypeCoordinatesT.IDisplacementsT.GetVar()
			{
				return this;
			}
	
			//--------------------- End class definitions
		}

		public interface IDisplacementsT
		{
			/// <summary>
			/// Typed view returned by ITypeCoordinatesT.Displacements; GetVar on it gives back the
			/// DisplacementsT behind it.
			/// </summary>
			DoubleVar X { get; }
			DoubleVar Y { get; }
			DoubleVar Z { get; }
			DisplacementsT GetVar();
		}

		public interface IOrientationAngleT
		{
			DoubleVar A { get; }
			DoubleVar B { get; }
			DoubleVar C { get; }
			OrientationAngleT GetVar();
		}
		}

		public class TypeDescriptionArrayT : GenBaseArrayVar, ITypeDescriptionArrayT
		{
	
			/// <summary>
			/// The elements follow one template passed to the base; here ItemT binds to
			/// TypeDescriptionArrayT.ItemT, which holds Name, Description and a nested
			/// ProgramDescriptions array.
			/// </summary>
			public TypeDescriptionArrayT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
			{
				DefaultSaveData = true;
				TemplateMember.BeginInit();
			}
			public TypeDescriptionArrayT(TypeDescriptionArrayT source) : base(source)
			{
			}
			protected TypeDescriptionArrayT(TypeDescriptionArrayT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			// Typsafe indexer
			TypeDescriptionArrayT.IItemT ITypeDescriptionArrayT.this[int i]
			{
				// Casts the element at index i to the item interface; an element of another type
				// makes this cast throw InvalidCastException.
				get {return (TypeDescriptionArrayT.IItemT)Members[i];}
			}
	
			// Typsafe GetCount
			int ITypeDescriptionArrayT.GetCount()
			{
				// Exposes the base Count through the interface.
				return Count;
			}

			TypeDescriptionArrayT ITypeDescriptionArrayT.GetVar()
			{
				return this;
			}

			//begin class definitions

		public class ItemT : GenBaseComplexVar, TypeDescriptionArrayT.IItemT
		{
			/// <summary>
			/// The field name shares its identifier with the constructor parameter, so the
			/// constructor writes this.name.
			/// </summary>
			StringVar name;
			StringVar description;
			ProgramDescriptionsT programDescriptions;
			public ItemT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				// Without this., the assignment would target the string parameter name and not
				// compile, since a StringVar is not a string.
				Add(this.name = new StringVar("Name"));
				Add(description = new StringVar("Description"));
				// No DefaultSaveData line follows for this member because the ProgramDescriptionsT
				// constructor sets DefaultSaveData on itself.
				Add(programDescriptions = new ProgramDescriptionsT("ProgramDescriptions", varFactory));
				description.DefaultSaveData = true;
				this.name.DefaultSaveData = true;
				Fixed = true;
			}
			public ItemT(ItemT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				this.name = (StringVar)Members["Name"];
				this.description = (StringVar)Members["Description"];
				this.programDescriptions = (ProgramDescriptionsT)Members["ProgramDescriptions"];
			}
			StringVar TypeDescriptionArrayT.IItemT.Name
			{
				get { return this.name; }
			}
			StringVar TypeDescriptionArrayT.IItemT.Description
			{
				get { return this.description; }
			}
			TypeDescriptionArrayT.ItemT.IProgramDescriptionsT TypeDescriptionArrayT.IItemT.ProgramDescriptions
			{
				// Returns the nested array through its interface, so callers walk the program
				// descriptions with its indexer and GetCount.
				get { return this.programDescriptions; }
			}
			ItemT TypeDescriptionArrayT.IItemT.GetVar()
			{
				return this;
			}
	
			//begin class definitions

		public class ProgramDescriptionsT : GenBaseArrayVar, TypeDescriptionArrayT.ItemT.IProgramDescriptionsT
		{
	
			/// <summary>
			/// Inside ProgramDescriptionsT the name ItemT binds to its own nested ItemT, which has
			/// only Name and Description, not to the enclosing TypeDescriptionArrayT.ItemT, so the
			/// template does not nest another array.
			/// </summary>
			public ProgramDescriptionsT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
			{
				DefaultSaveData = true;
				TemplateMember.BeginInit();
			}
			public ProgramDescriptionsT(ProgramDescriptionsT source) : base(source)
			{
			}
			protected ProgramDescriptionsT(ProgramDescriptionsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			// Typsafe indexer
			TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT TypeDescriptionArrayT.ItemT.IProgramDescriptionsT.this[int i]
			{
				// Same pattern as the outer indexer, cast to the inner item interface; a wrong
				// element type throws InvalidCastException here.
				get {return (TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT)Members[i];}
			}
	
			// Typsafe GetCount
			int TypeDescriptionArrayT.ItemT.IProgramDescriptionsT.GetCount()
			{
				return Count;
			}

			ProgramDescriptionsT TypeDescriptionArrayT.ItemT.IProgramDescriptionsT.GetVar()
			{
				return this;
			}

			//begin class definitions

		public class ItemT : GenBaseComplexVar, TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT
		{
			/// <summary>
			/// The inner item holds two strings only and no nested array.
			/// </summary>
			StringVar name;
			StringVar description;
			public ItemT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				Add(this.name = new StringVar("Name"));
				Add(description = new StringVar("Description"));
				description.DefaultSaveData = true;
				this.name.DefaultSaveData = true;
				Fixed = true;
			}
			public ItemT(ItemT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				// The keys must match "Name" and "Description" from the name constructor above.
				this.name = (StringVar)Members["Name"];
				this.description = (StringVar)Members["Description"];
			}
			StringVar TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT.Name
			{
				get { return this.name; }
			}
			StringVar TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT.Description
			{
				get { return this.description; }
			}
			ItemT TypeDescriptionArrayT.ItemT.ProgramDescriptionsT.IItemT.GetVar()
			{
				return this;
			}
	
			//--------------------- End class definitions
		}

		public interface IItemT
		{
			StringVar Name { get; }
			StringVar Description { get; }
			ItemT GetVar();
		}
	
			//--------------------- End class definitions
		}

		public interface IProgramDescriptionsT : System.Collections.IEnumerable
		{
			/// <summary>
			/// ProgramDescriptionsT defines no GetEnumerator of its own, so the IEnumerable part of
			/// this interface is met by what it inherits from GenBaseArrayVar.
			/// </summary>
			ProgramDescriptionsT.IItemT this[int index] { get; }
			int GetCount();
			ProgramDescriptionsT GetVar();
		}
	
			//--------------------- End class definitions
		}

		public interface IItemT
		{
			/// <summary>
			/// Typed view of one description entry, returned by the ITypeDescriptionArrayT indexer.
			/// </summary>
			StringVar Name { get; }
			StringVar Description { get; }
			ItemT.IProgramDescriptionsT ProgramDescriptions { get; }
			ItemT GetVar();
		}
		}

		public class TypeFirmwareVersionT : GenBaseComplexVar, ITypeFirmwareVersionT
		{
			/// <summary>
			/// Raw, Main and Postfix are independent string members; no code here splits one into
			/// the others or joins them.
			/// </summary>
			StringVar raw;
			StringVar main;
			StringVar postfix;
			public TypeFirmwareVersionT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				Add(raw = new StringVar("Raw"));
				Add(main = new StringVar("Main"));
				Add(postfix = new StringVar("Postfix"));
				// Each part is also marked for default saving on its own.
				postfix.DefaultSaveData = true;
				main.DefaultSaveData = true;
				raw.DefaultSaveData = true;
				Fixed = true;
			}
			public TypeFirmwareVersionT(TypeFirmwareVersionT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected TypeFirmwareVersionT(TypeFirmwareVersionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Only forwards to the base initialization.
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				// The keys match the names given in the name constructor, so a renamed member must
				// be renamed in both places.
				this.raw = (StringVar)Members["Raw"];
				this.main = (StringVar)Members["Main"];
				this.postfix = (StringVar)Members["Postfix"];
			}
			StringVar ITypeFirmwareVersionT.Raw
			{
				get { return this.raw; }
			}
			StringVar ITypeFirmwareVersionT.Main
			{
				get { return this.main; }
			}
			StringVar ITypeFirmwareVersionT.Postfix
			{
				get { return this.postfix; }
			}
			TypeFirmwareVersionT ITypeFirmwareVersionT.GetVar()
			{
				return this;
			}
		}

		public class TypeFtlSystemEntryT : GenBaseComplexVar, ITypeFtlSystemEntryT
		{
			/// <summary>
			/// A name with a free-text comment, held as two string members.
			/// </summary>
			StringVar name;
			StringVar comment;
			public TypeFtlSystemEntryT(string name, VariantFactory varFactory) : base(name)
			{

				DefaultSaveData = true;
				// this.name sets the field, not the string parameter of the same name.
				Add(this.name = new StringVar("Name"));
				Add(comment = new StringVar("Comment"));
				comment.DefaultSaveData = true;
				this.name.DefaultSaveData = true;
				Fixed = true;
			}
			public TypeFtlSystemEntryT(TypeFtlSystemEntryT source) : base(source)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
			protected TypeFtlSystemEntryT(TypeFtlSystemEntryT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				// Set fields for fast direct access
				this.SetFields();
			}
	
	
			//--- Initialization ---
	
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Only forwards to the base initialization.
				base.DoInit (calcFactory);
			}
	
			// Set all fields
			private void SetFields()
			{
				// Rebinds both cached fields after a copy, using the names given in the name
				// constructor.
				this.name = (StringVar)Members["Name"];
				this.comment = (StringVar)Members["Comment"];
			}
			StringVar ITypeFtlSystemEntryT.Name
			{
				get { return this.name; }
			}
			StringVar ITypeFtlSystemEntryT.Comment
			{
				get { return this.comment; }
			}
			TypeFtlSystemEntryT ITypeFtlSystemEntryT.GetVar()
			{
				return this;
			}
		}
		#endregion
	}
}
