/*
 * Holds a decimal as a Variant and implements its parsing, editor input validation, numeric
 * conversions, arithmetic, comparison, formatting and binary serialization. The regular expression
 * from GetInputValidator admits partial entries such as "-" or a lone separator. When the provider
 * supplies a NumberFormatInfo, SetValue maps those same partial entries to zero. Arithmetic and
 * comparison with type IDs 1, 2, 3, 6, 7, 8 or 9 convert the other operand's Value to decimal and
 * stay in decimal. Any other type ID is left to the Variant base class.
 */
namespace Zallevia.EditorSDK.Data
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;

	public sealed class VariantDecimal : Variant
	{
		/// <summary>
		/// Shared zero instance; the parameterless constructor leaves the field at decimal's
		/// default of 0.
		/// </summary>
		public static readonly VariantDecimal Zero = new VariantDecimal();

		/// <summary>
		/// GetInputValidator fills in the {comma} and {precision} placeholders; the backslash
		/// before {comma} escapes the separator's first character in the regex.
		/// </summary>
		private const string inputPatternFull = @"^-?[0-9]*\{comma}?[0-9]{0,{precision}}$";
		private const string inputPatternNoComma = @"^-?[0-9]*$";
		private const string inputPatternNoPrecision = @"^-?[0-9]*\{comma}?[0-9]*$";

		public VariantDecimal()
		{

		}
		public VariantDecimal(decimal value)
		{
			this.value = value;
		}

		public VariantDecimal(object value)
		{
			this.SetValue(value);
		}

		public VariantDecimal(object value, IFormatProvider format)
		{
			this.SetValue(value, format);
		}

		public const string InnerTypeName = "decimal";

		public override string TypeName 
		{
			get
			{
				return InnerTypeName;
			}
		}

		public const int InnerTypeID = 7;

		public override int TypeID 
		{
			get
			{
				return InnerTypeID;
			}
		}

		
		private decimal value;

		public override object Value
		{
			get
			{
				return this.value;
			}
		}		

		public override bool IsDecimal
		{
			get
			{
				return true;
			}
		}

		internal override void Clear()
		{
			value = 0;
		}

		/// <summary>
		/// Null, empty text and, when the provider gives a NumberFormatInfo, the strings made of
		/// only the negative sign, only the decimal separator, or the sign followed by the
		/// separator all become zero. Other text goes to decimal.Parse with the provider, which
		/// throws on malformed input; non-string values go through Convert.ToDecimal.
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

					this.value = decimal.Parse((string)value, format);
				}
				else
					this.value = Convert.ToDecimal(value, format);
		}

		/// <summary>
		/// Precision comes from the provider's VariantFormat and is -1 when there is none. Zero
		/// allows integers only, a positive value limits the digits after the separator, and a
		/// negative value allows any number of them. Example: precision 2 with separator "," gives
		/// ^-?[0-9]*\,?[0-9]{0,2}$, which accepts "-12,5" but rejects "1,234".
		/// </summary>
		public override Regex GetInputValidator(IFormatProvider format)
		{
			int p = -1;

			VariantFormat vf = format.GetFormat(typeof(VariantFormat)) as VariantFormat;

			if (vf != null) p = vf.Precision;
		
			if  (p == 0) return new Regex(inputPatternNoComma);

			string sep = "";

			NumberFormatInfo f = format.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;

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
		/// The integer casts from decimal truncate toward zero, so 2.9 becomes 2, and they throw
		/// OverflowException when the value does not fit the target type.
		/// </summary>
		public override int IntValue
		{
			get
			{
				return (int)value;
			}
		}

		public override uint UIntValue
		{
			get
			{
				return (uint)value;
			}
		}

		public override long LongValue
		{
			get
			{
				return (long)value;
			}
		}

		public override double DoubleValue
		{
			get
			{
				return (double)value;
			}
		}

		public override float FloatValue
		{
			get
			{
				return (float)value;
			}
		}

		public override ulong ULongValue
		{
			get
			{
				return (ulong)value;
			}
		}

		public override decimal DecimalValue
		{
			get
			{
				return value;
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
				case 7:
				case 8:
				case 9:
					return new VariantDecimal(this.value + Convert.ToDecimal(para.Value));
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
				case 7:
				case 8:
				case 9:
					return new VariantDecimal(this.value - Convert.ToDecimal(para.Value));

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
				case 7:
				case 8:
				case 9:
					return new VariantDecimal(this.value * Convert.ToDecimal(para.Value));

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
				case 7:
				case 8:
				case 9:
					decimal val = Convert.ToDecimal(para.Value);
					// Division by zero yields a new zero VariantDecimal instead of throwing.
					if (val == decimal.Zero) return new VariantDecimal();
					return new VariantDecimal(this.value / val);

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
				case 7:
				case 8:
				case 9:
					decimal val = Convert.ToDecimal(para.Value);
					// Modulo by zero returns this operand's value, turned into a Variant by
					// Variant's implicit conversion from decimal.
					if (val == decimal.Zero) return this.value;
					return new VariantDecimal(this.value % val);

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
				case 7:
				case 8:
				case 9:
					return this.value > Convert.ToDecimal(para.Value);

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
				case 7:
				case 8:
				case 9:
					return this.value >= Convert.ToDecimal(para.Value);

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
				case 7:
				case 8:
				case 9:
					return this.value < Convert.ToDecimal(para.Value);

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
				case 7:
				case 8:
				case 9:
					return this.value <= Convert.ToDecimal(para.Value);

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
				case 7:
				case 8:
				case 9:
					return this.value == Convert.ToDecimal(para.Value);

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
				case 7:
				case 8:
				case 9:
					return this.value != Convert.ToDecimal(para.Value);

				default:
					return base.NotEqual(para);
			}
		}

		public override Variant Neg()
		{
			return -this.value;
		}

		public override Variant Abs()
		{
			return Math.Abs(this.value);
		}

		public override string ToString()
		{
			return value.ToString();
		}

		/// <summary>
		/// UseDefaultProvider takes precedence and applies FormatString with CultureInfo.
		/// Otherwise, Precision -1 formats with the VariantFormat itself as provider, and any other
		/// precision uses fixed-point: precision 2 turns 3.14159 into "3.14".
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
		/// BinaryWriter.Write(decimal) writes 16 bytes, matching ReadDecimal in DeserializeData.
		/// </summary>
		protected override void SerializeData(BinaryWriter writer)
		{
			writer.Write(this.value);
		}

		protected override void DeserializeData(BinaryReader reader)
		{
			this.value = reader.ReadDecimal();
		}

	}
}
