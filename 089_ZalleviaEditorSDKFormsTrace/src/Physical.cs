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
		private PhysicalUnit defaultUnit;

		public PhysicalType(string name, PhysicalUnit siUnit, params PhysicalUnit[] otherUnits)
		{
			this.name = name;
			defaultUnit = siUnit;
			physicalUnits.Add(siUnit);
			physicalUnits.AddRange(otherUnits);
		}

		public string Name { get { return name; } }
		/// <summary>The unit values are shown in (a plug-in may choose another one of the type's units).</summary>
		public PhysicalUnit DefaultPhysicalUnitSI { get { return defaultUnit; } set { defaultUnit = value; } }
		public IList PhysicalUnits { get { return physicalUnits; } }

		/// <summary>The unit values are shown in when the trace shows US units.</summary>
		public PhysicalUnit DefaultPhysicalUnitUS { get; set; }

		public void AddPhysicalUnit(PhysicalUnit unit)
		{
			if (!physicalUnits.Contains(unit)) physicalUnits.Add(unit);
		}

		public void RemovePhysicalUnit(PhysicalUnit unit)
		{
			physicalUnits.Remove(unit);
		}

		public void ClearPhysicalUnits()
		{
			physicalUnits.Clear();
		}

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

	/// <summary>The units, physical types and traced quantities of a trace.</summary>
	public class PhysicalSet
	{
		private readonly PhysicalUnitSet unitSet = new PhysicalUnitSet();
		private readonly PhysicalTypeSet typeSet;
		private readonly PhysicalValueSet valueSet;

		public PhysicalSet()
		{
			typeSet = new PhysicalTypeSet(unitSet);
			valueSet = new PhysicalValueSet(typeSet);
		}

		public PhysicalTypeSet TypeSet { get { return typeSet; } }
		public PhysicalUnitSet UnitSet { get { return unitSet; } }
		public PhysicalValueSet ValueSet { get { return valueSet; } }
	}
}
