/*
 * Maps CLR types, type names and numeric type IDs to Variant subclasses and creates instances of
 * them through their public parameterless constructors. A static table holding the ten built-in
 * variants is shared by every factory, and each factory adds its own table for variants registered
 * through AddVariant. Table lookups search the built-in table first and then the custom one.
 * Setting Fix to true, or passing true to the constructor, closes the factory to further
 * registrations for good. Constructors found by reflection are cached process-wide, so repeated
 * creation skips the reflection lookup.
 */
namespace Zallevia.EditorSDK.Data
{
	using System;
	using System.Collections;
	using System.Reflection;
	using Zallevia.EditorSDK.Data;


	public class VariantFactory
	{
		private bool fix = false;

		private VariantInfoTable[] variantGroups;
		private VariantInfoTable customVariantTable;
		
		private static readonly VariantInfoTable baseVariantTable = new VariantInfoTable();
		/// <summary>
		/// This cache is static and shared by all factories; writes are made under its SyncRoot
		/// lock.
		/// </summary>
		private static readonly Hashtable knownConstructors = new Hashtable();
	
		static VariantFactory()
		{
			baseVariantTable.Add(new VariantBool());
			baseVariantTable.Add(new VariantInt());
			baseVariantTable.Add(new VariantLong());
			baseVariantTable.Add(new VariantULong());
			baseVariantTable.Add(new VariantDouble());
			baseVariantTable.Add(new VariantString());
			baseVariantTable.Add(new VariantDateTime());
			baseVariantTable.Add(new VariantUInt());
			baseVariantTable.Add(new VariantDecimal());
			baseVariantTable.Add(new VariantFloat());

		}

		public VariantFactory()
		{
			customVariantTable = new VariantInfoTable();
			variantGroups = new VariantFactory.VariantInfoTable[] {baseVariantTable, customVariantTable};
		}

		public VariantFactory(bool fix):this()
		{
			this.fix = fix;
		}

		public bool Fix
		{
			get
			{
				return fix;
			}

			set
			{
				// Fix can go from false to true but never back; setting true again on a fixed
				// factory is allowed.
				if (this.fix && value == false) throw new VarException("VariantFactory.set_Fix(): Factory is already fixed - change not possible!");
				this.fix = value;
			}
		}

		/// <summary>
		/// The type is instantiated once to read its TypeName, TypeID and the runtime type of its
		/// Value. Registration fails if any of these three keys is already taken in either table,
		/// so no key resolves to two variants. Example: a type whose Value is a double clashes with
		/// VariantDouble's base type and is rejected.
		/// </summary>
		public void AddVariant(Type variantType)
		{
			if (this.fix) throw new VarException("VariantFactory.AddVariant(): The variant factory is fixed! Adding of new variants is not possible!");
			if (variantType == null) throw new ArgumentNullException("variantType");

			if (!variantType.IsSubclassOf(typeof(Variant))) throw new VarException("VariantFactory.AddVariant(string name, Type baseType, Type variantType): variantType is not derived from Variant '" + variantType.ToString() + "'");
		
			Variant newVariant = CreateInstance(variantType);
		
			Type baseType = newVariant.Value.GetType();
			string name = newVariant.TypeName;
			int id = newVariant.TypeID;
			
			if (this.Contains(name)) throw new VarException("Type '" + name + "' is already registered!");
			if (this.Contains(id)) throw new VarException("Type ID '" + id + "' is already registered!");
			if (this.Contains(baseType)) throw new VarException("Base type '" + baseType.Name + "' is already registered!");
					
			
			customVariantTable.Add(newVariant);
		}

		


		public Variant Create(Type type)
		{
			Type vType = GetVariantType(type);
			if (vType == null) throw new VarException("Variant.Create(Type type): unable to create Variant from Type '" + type.ToString() + "'");
			return CreateInstance(vType);
		}

		public Variant Create(int typeID)
		{
			Type vType = GetVariantType(typeID);
			if (vType == null) throw new VarException("Variant.Create(int typeID): unable to create Variant from TypeID '" + typeID.ToString() + "'");
			return CreateInstance(vType);
		}

		/// <summary>
		/// Tries the name as given, then in lower case, so "Double" still finds the "double"
		/// variant; CanCreate(string) tries only the exact name.
		/// </summary>
		public Variant Create(string type)
		{
			Type vType = GetVariantType(type);
			if (vType == null) vType = GetVariantType(type.ToLower());
			if (vType == null) throw new VarException("Variant.Create(Type type): unable to create Variant from Type '" + type.ToString() + "'");
			return CreateInstance(vType);	
		}

		private static Variant CreateInstance(Type variantType)
		{
			ConstructorInfo constructor;

			// Search for a known constructor
			constructor = (ConstructorInfo)knownConstructors[variantType];
			// The cache is read without the lock and only written under it. A type missing from it
			// is looked up once per miss, and concurrent misses for the same type just store the
			// same constructor again.
			if (constructor == null)
			{
				// Ask the type for the constructor
				constructor = variantType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null);
				// Remember the constructor
				lock (knownConstructors.SyncRoot) { knownConstructors[variantType] = constructor; }
			}

			// Invokes the parameterless constructor with no arguments, so every variant made here
			// starts in that constructor's default state; a VariantDateTime, for example, holds
			// the current time.
			return (Variant)constructor.Invoke(BindingFlags.Default, null, null, null);
		}

		/// <summary>
		/// An existing Variant is cloned instead of wrapped; any other value is converted by the
		/// variant registered for its runtime type, so a boxed double becomes a VariantDouble.
		/// </summary>
		public Variant Create(object value)
		{
			if (value == null) throw new ArgumentNullException("value");
			Variant var = value as Variant;

			if (var != null) return var.Clone();
			
			return Create(value.GetType(), value);
		}

		public Variant Create(Type type, object value)
		{
			Variant var = Create(type);
			var.SetValue(value);			
			return var;
		}

		public Variant Create(Type type, object value, IFormatProvider format)
		{
			Variant var = Create(type);
			var.SetValue(value, format);			
			return var;
		}

		public Variant Create(Variant var)
		{
			if (var == null) throw new VarException("Variant.Create() : parameter 'var' must not be null");
			return var.Clone();		
		}

		/// <summary>
		/// The clone keeps var's variant type, then SetValue replaces its value.
		/// </summary>
		public Variant Create(Variant var, object value)
		{
			if (var == null) throw new VarException("Variant.Create() : parameter 'var' must not be null");
			Variant newVar = var.Clone();
			newVar.SetValue(value);					
			return newVar;
		}

		public Variant Create(Variant var, object value, IFormatProvider format)
		{

			if (var == null) throw new VarException("Variant.Create() : parameter 'var' must not be null");
			Variant newVar = var.Clone();
			newVar.SetValue(value, format);					
			return newVar;
		}

		public bool CanCreate(object value)
		{
			return CanCreate(value.GetType());
		}

		public bool CanCreate(Type type)
		{
			return (GetVariantType(type) != null);
		}
		public bool CanCreate(string typeName)
		{
			return GetVariantType(typeName) != null;
		}

		public bool CanCreate(int typeID)
		{
			return GetVariantType(typeID) != null;
		}

		/// <summary>
		/// Any Variant subclass is accepted as itself, even if it was never registered; other types
		/// are matched against the runtime types of the registered variants' values.
		/// </summary>
		private Type GetVariantType(Type type)
		{
			if (type.IsSubclassOf(typeof(Variant))) return type;

			foreach (VariantInfoTable vit in variantGroups)
			{
				Type res = vit[type];
				if (res != null) return res;
			}
			return null;
		}

		private Type GetVariantType(string name)
		{
			foreach (VariantInfoTable vit in variantGroups)
			{
				Type res = vit[name];
				if (res != null) return res;
			}
			return null;
		}

		private Type GetVariantType(int id)
		{
			foreach (VariantInfoTable vit in variantGroups)
			{
				Type res = vit[id];
				if (res != null) return res;
			}
			return null;
		}

		private bool Contains(int id)
		{			
			foreach (VariantInfoTable vit in variantGroups)
			{
				if (vit.Contains(id)) return true;
			}
			return false;
		}

		private bool Contains(string name)
		{	
			foreach (VariantInfoTable vit in variantGroups)
			{
				if (vit.Contains(name)) return true;
			}
			return false;
		}

		private bool Contains(Type baseType)
		{		
		
			foreach (VariantInfoTable vit in variantGroups)
			{
				if (vit.Contains(baseType)) return true;
			}
			return false;
		}

		/// <summary>
		/// Three hashtables indexed by type ID, type name and the runtime type of the variant's
		/// Value, all mapping to the variant's own Type; the indexers return null for unknown keys.
		/// </summary>
		private class VariantInfoTable
		{
			private Hashtable typesByID;
			private Hashtable typesByName;
			private Hashtable typesByBaseType;

			public VariantInfoTable() 
			{
				typesByID = new Hashtable();
				typesByName = new Hashtable();
				typesByBaseType = new Hashtable();
			}
			

			public bool Contains(int id)
			{
				return typesByID.ContainsKey(id);				
			}

			public bool Contains(string name)
			{
				return typesByName.ContainsKey(name);				
			}

			public bool Contains(Type baseType)
			{
				return typesByBaseType.ContainsKey(baseType);				
			}

			public Type this[int id]
			{
				get
				{
					return typesByID[id] as Type;
				}
			}

			public Type this[string name]
			{
				get
				{
					return typesByName[name] as Type;
				}
			}

			
			public Type this[Type baseType]
			{
				get
				{
					return typesByBaseType[baseType] as Type;
				}
			}

			/// <summary>
			/// Hashtable.Add throws ArgumentException for a key already present, which is why
			/// AddVariant checks all three keys beforehand.
			/// </summary>
			public void Add(Variant variant)
			{
				Type vt = variant.GetType();
				typesByName.Add(variant.TypeName, vt);
				typesByID.Add(variant.TypeID, vt);
				typesByBaseType.Add(variant.Value.GetType(), vt);
			}
		}
	}
}
