using System;
using System.Collections;

namespace Zallevia.EditorSDK.Forms.Trace
{
	/// <summary>
	/// A unit of a physical type: shown value = SI value * Scale + Offset, with Precision decimals.
	/// </summary>
	[Serializable]
	public class PhysicalUnit
	{
		private readonly string name;
		private readonly string symbol;
		private readonly double scale;
		private readonly double offset;
		private readonly int precision;

		public PhysicalUnit(string name, string symbol, double scale, double offset, int precision)
		{
			this.name = name;
			this.symbol = symbol;
			this.scale = scale;
			this.offset = offset;
			this.precision = precision;
		}

		public string Name { get { return name; } }
		public string Symbol { get { return symbol; } }
		public double Scale { get { return scale; } }
		public double Offset { get { return offset; } }
		public int Precision { get { return precision; } }

		public double FromSI(double si) { return si * scale + offset; }
		public double ToSI(double value) { return (value - offset) / scale; }

		public override string ToString() { return symbol; }
	}

	/// <summary>A physical type (e.g. time) with its units; DefaultPhysicalUnitSI is the SI unit.</summary>
	[Serializable]
	public class PhysicalType
	{
		private readonly string name;
		private readonly ArrayList physicalUnits = new ArrayList();
		private readonly PhysicalUnit defaultUnit;

		public PhysicalType(string name, PhysicalUnit siUnit, params PhysicalUnit[] otherUnits)
		{
			this.name = name;
			defaultUnit = siUnit;
			physicalUnits.Add(siUnit);
			physicalUnits.AddRange(otherUnits);
		}

		public string Name { get { return name; } }
		public PhysicalUnit DefaultPhysicalUnitSI { get { return defaultUnit; } }
		public IList PhysicalUnits { get { return physicalUnits; } }

		/// <summary>Translation key of the type's name (the plug-ins' trace pages use it as the channel category).</summary>
		public string TranslationKey { get { return "Trace.PhysicalType." + name; } }

		/// <summary>True for on/off signals (drawn as steps).</summary>
		public bool IsDigital { get; set; }

		/// <summary>Colour of a curve of this type when the caller names none.</summary>
		public System.Drawing.Color DefaultColor { get; set; } = System.Drawing.Color.Black;
	}

	/// <summary>A value in SI units of a physical type.</summary>
	[Serializable]
	public class PhysicalValue
	{
		private readonly double valueSI;
		private readonly PhysicalType type;

		public PhysicalValue(double valueSI, PhysicalType type)
		{
			this.valueSI = valueSI;
			this.type = type;
		}

		/// <summary>A traced quantity: its name, its physical type and the colour of its curve.</summary>
		public PhysicalValue(string name, PhysicalType type, System.Drawing.Color color)
		{
			this.type = type;
			Name = name;
			Color = color;
		}

		public double ValueSI { get { return valueSI; } }
		public PhysicalType Type { get { return type; } }
		public PhysicalType PhysicalType { get { return type; } }
		public string Name { get; private set; }
		public System.Drawing.Color Color { get; private set; }
		public double In(PhysicalUnit unit) { return unit.FromSI(valueSI); }
	}

	/// <summary>The physical types known to a trace (on the units of a PhysicalUnitSet, the types of a PhysicalTypeSet).</summary>
	public class TypeSet
	{
		private readonly Hashtable types = new Hashtable();

		public TypeSet()
			: this(new PhysicalUnitSet())
		{
		}

		public TypeSet(PhysicalUnitSet units)
		{
			Units = units;
			Physical = new PhysicalTypeSet(units);
			Time = new PhysicalType("Time",
				new PhysicalUnit("Second", "s", 1, 0, 3),
				units.Millisecond,
				new PhysicalUnit("Microsecond", "us", 1e6, 0, 0));
			Current = Physical.Current;
			Position = Physical.Position;
			PositionRotative = Physical.PositionRotative;
			Velocity = Physical.Velocity;
			VelocityRotative = Physical.VelocityRotative;
			Acceleration = Physical.Acceleration;
			AccelerationRotative = Physical.AccelerationRotative;
			Temperature = Physical.Temperature;
			Digital = Physical.Digital;
			Digital.IsDigital = true;
			Angle = new PhysicalType("Angle", units.Revolution, units.Degree);
			Voltage = new PhysicalType("Voltage", new PhysicalUnit("Volt", "V", 1, 0, 1));
			foreach (PhysicalType type in new[] { Time, Current, Position, PositionRotative, Velocity, VelocityRotative, Acceleration,
				AccelerationRotative, Temperature, Digital, Angle, Voltage })
			{
				types[type.Name] = type;
			}
		}

		/// <summary>The units the types are built on.</summary>
		public PhysicalUnitSet Units { get; private set; }

		/// <summary>The same types as a PhysicalTypeSet (the value set is built on it).</summary>
		public PhysicalTypeSet Physical { get; private set; }

		public PhysicalType Time { get; private set; }
		public PhysicalType Current { get; private set; }
		public PhysicalType Position { get; private set; }
		public PhysicalType PositionRotative { get; private set; }
		public PhysicalType Velocity { get; private set; }
		public PhysicalType VelocityRotative { get; private set; }
		public PhysicalType Acceleration { get; private set; }
		public PhysicalType AccelerationRotative { get; private set; }
		public PhysicalType Temperature { get; private set; }
		public PhysicalType Digital { get; private set; }
		public PhysicalType Angle { get; private set; }
		public PhysicalType Voltage { get; private set; }
		public Hashtable Types { get { return types; } }
	}

	/// <summary>All units by name.</summary>
	public class UnitSet
	{
		private readonly Hashtable unitTable = new Hashtable();
		private readonly PhysicalUnitSet units;

		public UnitSet(TypeSet types)
		{
			units = types.Units;
			foreach (PhysicalType type in types.Types.Values)
				foreach (PhysicalUnit unit in type.PhysicalUnits)
					unitTable[unit.Name] = unit;
		}

		public Hashtable UnitTable { get { return unitTable; } }
		public PhysicalUnit Millisecond { get { return units.Millisecond; } }
		public PhysicalUnit Ampere { get { return units.Ampere; } }
	}

	public class PhysicalSet
	{
		private readonly TypeSet typeSet = new TypeSet();
		private readonly UnitSet unitSet;

		public PhysicalSet()
		{
			unitSet = new UnitSet(typeSet);
		}

		public TypeSet TypeSet { get { return typeSet; } }
		public UnitSet UnitSet { get { return unitSet; } }

		/// <summary>The usual traced quantities (positions, velocities, currents, error ...) on these types.</summary>
		public PhysicalValueSet ValueSet { get { return valueSet ?? (valueSet = new PhysicalValueSet(typeSet.Physical)); } }
		private PhysicalValueSet valueSet;
	}
}
