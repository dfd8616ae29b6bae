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
		public string Name { get; private set; }
		public System.Drawing.Color Color { get; private set; }
		public double In(PhysicalUnit unit) { return unit.FromSI(valueSI); }
	}

	/// <summary>The physical types known to a trace.</summary>
	public class TypeSet
	{
		private readonly Hashtable types = new Hashtable();

		public TypeSet()
		{
			Time = new PhysicalType("Time",
				new PhysicalUnit("Second", "s", 1, 0, 3),
				new PhysicalUnit("Millisecond", "ms", 1e3, 0, 1),
				new PhysicalUnit("Microsecond", "us", 1e6, 0, 0));
			types[Time.Name] = Time;
		}

		public PhysicalType Time { get; private set; }
		public Hashtable Types { get { return types; } }
	}

	/// <summary>All units by name.</summary>
	public class UnitSet
	{
		private readonly Hashtable unitTable = new Hashtable();

		public UnitSet(TypeSet types)
		{
			foreach (PhysicalType type in types.Types.Values)
				foreach (PhysicalUnit unit in type.PhysicalUnits)
					unitTable[unit.Name] = unit;
		}

		public Hashtable UnitTable { get { return unitTable; } }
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
	}
}
