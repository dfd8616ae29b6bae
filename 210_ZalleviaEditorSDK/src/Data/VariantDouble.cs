/*
 * Holds a double as a Variant, with the same parsing, editor input validation, conversion,
 * formatting and serialization scheme as VariantDecimal. Arithmetic and comparison with type IDs
 * 1, 2, 3, 6, 8 or 9 use the other operand's DoubleValue and produce a VariantDouble. An operand
 * of type ID 7, the decimal variant, moves the whole operation into decimal and produces a
 * VariantDecimal. Any other type ID is left to the Variant base class.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.EditorSDK.Data
{

	public sealed class VariantDouble : Variant
	{
		/// <summary>
		/// Shared instance holding 0, the field's default after the parameterless constructor.
		/// </summary>
		public static readonly VariantDouble Zero = new VariantDouble();

		private const string inputPatternFull = @"^-?[0-9]*\{comma}?[0-9]{0,{precision}}$";
		private const string inputPatternNoComma = @"^-?[0-9]*$";
		private const string inputPatternNoPrecision = @"^-?[0-9]*\{comma}?[0-9]*$";

		public VariantDouble()
		{
		}

		public VariantDouble(double value)
		{
			this.value = value;
		}

		public VariantDouble(object value)
		{
			this.SetValue(value);
		}

		public VariantDouble(object value, IFormatProvider format)
		{
			this.SetValue(value, format);
		}

		public const string InnerTypeName = "double";

		public override string TypeName 
		{
			get
			{
				return InnerTypeName;
			}
		}

	

		public const int InnerTypeID = 3;

		public override int TypeID 
		{
			get
			{
				return InnerTypeID;
			}
		}

		public override bool IsDouble
		{
			get
			{
				return true;
			}
		}
		
		
		private double value;

		public override object Value
		{
			get
			{
				return value;
			}
		}

		internal override void Clear()
		{
			this.value = 0;
		}

		/// <summary>
		/// Null and empty text become zero. So do the negative sign, the decimal separator or the
		/// two together, which the input validator admits, but only when the provider supplies a
		/// NumberFormatInfo; without one they reach double.Parse, which throws FormatException for
		/// them.
		/// </summary>
		protected internal override void SetValue( object value, IFormatProvider format)
		{
			if (value == null || (value is string && ((string)value).Length == 0))
			{
				this.value = 0;
			}
			else
				if (value is string)
			{
				NumberFormatInfo f = format.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;

				if (f != null)
				{
					
					if (value.Equals(f.NumberDecimalSeparator) || value.Equals(f.NegativeSign) )
					{
						this.value = 0;
						return;
					}

					if (value.Equals(f.NegativeSign + f.NumberDecimalSeparator) )
					{
						this.value = 0;
						return;
					}
				}
				this.value = double.Parse((string)value, format);
			}
			else
				this.value = Convert.ToDouble(value, format);
		}

		/// <summary>
		/// Builds the same regex as VariantDecimal.GetInputValidator. Precision 0 allows integers
		/// only, a positive precision caps the fractional digits, and a negative or missing one
		/// leaves them unbounded. Example: precision 3 with separator "." gives
		/// ^-?[0-9]*\.?[0-9]{0,3}$.
		/// </summary>
		public override Regex GetInputValidator(IFormatProvider format)
		{
			int p = -1;

			VariantFormat vf = format.GetFormat(typeof(VariantFormat)) as VariantFormat;

			if (vf != null) p = vf.Precision;
		
			if  (p == 0) return new Regex(inputPatternNoComma);

			string sep = "";

			NumberFormatInfo f = format.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;

			// Without a NumberFormatInfo from the provider, the separator comes from the current
			// culture.
			if (f != null) sep = f.NumberDecimalSeparator;
			else sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		
			if  (p > 0)
			{
				StringBuilder sb = new StringBuilder(inputPatternFull);
				sb.Replace("{comma}", sep);
				sb.Replace("{precision}",p.ToString() );
				
				return new Regex(sb.ToString());
			}
			else
			{
				return new Regex( inputPatternNoPrecision.Replace("{comma}",sep) );
			} 
		}

		
		
		public override bool BoolValue
		{
			get
			{
				return Convert.ToBoolean(this.value);
			}
		}

		/// <summary>
		/// Casts from double truncate toward zero, so -3.7 becomes -3. For values outside the
		/// target range, NaN or infinity, the result is left unspecified by the C# unchecked
		/// conversion rules.
		/// </summary>
		public override int IntValue
		{
			get
			{
				return (int)this.value;
			}
		}

		public override uint UIntValue
		{
			get
			{
				return (uint)this.value;
			}
		}

		public override long LongValue
		{
			get
			{
				return (long)this.value;
			}
		}

		public override float FloatValue
		{
			get
			{
				return (float)this.value;
			}
		}
		
		public override double DoubleValue
		{
			get
			{
				return this.value;
			}
		}


		public override ulong ULongValue
		{
			get
			{
				return (ulong)this.value;
			}
		}

		/// <summary>
		/// Unlike the integer casts, the decimal cast throws OverflowException for NaN, infinity or
		/// magnitudes beyond decimal's range; the decimal branches of the arithmetic and comparison
		/// methods go through this property.
		/// </summary>
		public override decimal DecimalValue
		{
			get
			{
				return (decimal)this.value;
			}
		}

		/// <summary>
		/// Uses the current culture regardless of any provider given to SetValue.
		/// </summary>
		public override string StringValue
		{
			get
			{
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}
		
		public override Variant Add(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return new VariantDouble(this.value + para.DoubleValue);

				// A decimal operand promotes the calculation: both sides are read through
				// DecimalValue, so 2.5 plus a decimal 1.5 gives a VariantDecimal 4.0.
				case 7:
					return new VariantDecimal(this.DecimalValue + para.DecimalValue);
				default:
					return base.Add(para);
			}
		}

		public override Variant Sub(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return new VariantDouble(this.value - para.DoubleValue);

				case 7:
					return new VariantDecimal(this.DecimalValue - para.DecimalValue);


				default:
					return base.Sub(para);
			}
		}

		public override Variant Mul(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return new VariantDouble(this.value * para.DoubleValue);

				case 7: 
					return new VariantDecimal(this.DecimalValue * para.DecimalValue);


				default:
					return base.Mul(para);
			}
		}

		public override Variant Div(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					// A zero divisor yields a new zero VariantDouble rather than infinity or NaN.
					if (para.DoubleValue == 0) return new VariantDouble();
					return new VariantDouble(this.value / para.DoubleValue);

				case 7:
					// A zero decimal divisor also yields a zero VariantDouble, not a
					// VariantDecimal.
					if (para.DecimalValue == decimal.Zero) return new VariantDouble();
					return new VariantDecimal(this.DecimalValue / para.DecimalValue);


				default:
					return base.Div(para);
			}
		}

		public override Variant Mod(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					// Modulo by zero returns this operand's own value through Variant's implicit
					// conversion from double, instead of the NaN that % would give.
					if (para.DoubleValue == 0) return this.value;
					return new VariantDouble(this.value % para.DoubleValue);

				case 7:
					if (para.DecimalValue == decimal.Zero) return this.value;
					return new VariantDecimal(this.DecimalValue % para.DecimalValue);

				default:
					return base.Mod(para);
			}
		}

		public override bool Greater(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return this.value > para.DoubleValue;

				case 7:
					return this.DecimalValue > para.DecimalValue;

				default:
					return base.Greater(para);
			}
		}

		public override bool GreaterOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return this.value >= para.DoubleValue;

				case 7:
					return this.DecimalValue >= para.DecimalValue;

				default:
					return base.GreaterOrEqual(para);
			}
		}

		public override bool Less(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return this.value < para.DoubleValue;

				case 7:
					return this.DecimalValue < para.DecimalValue;

				default:
					return base.Less(para);
			}
		}

		public override bool LessOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return this.value <= para.DoubleValue;

				case 7:
					return this.DecimalValue <= para.DecimalValue;

				default:
					return base.LessOrEqual(para);
			}
		}

		public override bool Equal(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					// Exact floating-point comparison, so 0.1 + 0.2 is not Equal to 0.3.
					return this.value == para.DoubleValue;

				case 7:
					return this.DecimalValue == para.DecimalValue;

				default:
					return base.Equal(para);
			}
		}

		public override bool NotEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 8:
				case 9:
					return this.value != para.DoubleValue;

				case 7:
					return this.DecimalValue != para.DecimalValue;

				default:
					return base.NotEqual(para);
			}
		}

		public override Variant Neg()
		{
			return new VariantDouble(-this.value);
		}

		public override Variant Abs()
		{
			return new VariantDouble(Math.Abs(this.value));
		}

		public override string ToString()
		{
			return value.ToString();
		}

		/// <summary>
		/// Same precedence as in VariantDecimal: UseDefaultProvider first, then Precision -1 with
		/// the VariantFormat as provider, else fixed-point with Precision digits, so precision 1
		/// turns 2.46 into "2.5".
		/// </summary>
		public override string ToString(VariantFormat format)
		{
			if (format.UseDefaultProvider) return value.ToString(format.FormatString, format.CultureInfo);
			if (format.Precision == -1)
			{
				return value.ToString(format);
			}
			else
			{
				return value.ToString("F"+format.Precision, format);
			}
		}

		/// <summary>
		/// Writes the 8-byte IEEE 754 value that DeserializeData reads back with ReadDouble.
		/// </summary>
		protected override void SerializeData(BinaryWriter writer)
		{
			writer.Write(this.value);
		}

		protected override void DeserializeData(BinaryReader reader)
		{
			this.value = reader.ReadDouble();
		}

	}
}
