using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// 32 bits integer variant type, representing type "Int" or "Sint".
	/// </summary>
	/// <remarks>
	/// The implementaion uses .NET type <c>int</c> as base type.
	/// </remarks>
	public sealed class VariantInt : Variant, Variant.INumbaseSupport
	{
		#region Format Strength

		/// <summary>
		/// The "{precision}" token is filled in by GetInputValidator; when no positive precision is
		/// set, the whole "{0,{precision}}" quantifier becomes "*", so for example a precision of 8
		/// gives "^[01]{0,8}$".
		/// </summary>
		private const string binInputPattern = @"^[01]{0,{precision}}$";
		private const string octInputPattern = @"^[0-7]{0,{precision}}$";
		private const string signedInputPattern = @"^-?[0-9]{0,{precision}}$";
		private const string unsignedInputPattern = @"^[0-9]{0,{precision}}$";
		private const string hexInputPattern = @"^[0-9a-fA-F]{0,{precision}}$";
		/// <summary>
		/// Accepts up to four dotted decimal octets, each 0 to 255, and every part is optional so
		/// partially typed input such as "192.168." still matches while the user is editing.
		/// </summary>
		private const string ipInputPattern = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?\.){0,3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?$";

		#endregion

		/// <summary>
		/// Backing store; all conversions and operations read this one signed 32 bit field.
		/// </summary>
		private int value;

		#region Contructor

		/// <summary>
		/// Initialize an instance of <tt>VariantInt</tt> with "0".
		/// </summary>
		public VariantInt()
		{
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantInt</tt> with an <c>int</c> value.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned.
		/// </param>
		public VariantInt(int value)
		{
			this.value = value;
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantInt</tt> with a <c>string</c> or an
		/// <c>int</c> value.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned (must be in string format or type <c>object</c>).
		/// </param>
		public VariantInt(object value)
		{
			SetValue(value);
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantInt</tt> with a <c>string</c> or an
		/// <c>int</c> value and a specified format provider.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned (must be in string format or type <c>object</c>).
		/// </param>
		/// <param name="format">
		/// Format provider.
		/// </param>
		public VariantInt(object value, IFormatProvider format)
		{
			SetValue(value, format);
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantInt</tt> by using <c>string</c> representation
		/// of the value and the base source string in "base".
		/// </summary>
		/// <param name="value">
		/// Valid <tt>string</tt> that represents the value.
		/// </param>
		/// <param name="fromBase">
		/// Base of the <tt>string</tt> value.
		/// </param>
		public VariantInt(string value, int fromBase)
		{
			SetValue(value, fromBase);
		}

		#endregion

		#region Inner Type Specifier

		/// <summary>
		/// Specifier to the inner type of variant.
		/// </summary>
		public const string InnerTypeName = "int";

		/// <summary>
		/// Specifier to the inner type of variant.
		/// </summary>
		public const int InnerTypeID = 1;

		/// <summary>
		/// Returns the name of the type.
		/// </summary>
		public override string TypeName
		{
			get
			{
				return InnerTypeName;
			}
		}

		/// <summary>
		/// Returns the type ID, if the type not supported will return -1.
		/// </summary>
		/// <remarks>
		/// Override required by all derived classes!
		/// </remarks>
		public override int TypeID
		{
			get
			{
				return InnerTypeID;
			}
		}

		public override bool IsInt
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region Value

		/// <summary>
		/// Clear the value to "0".
		/// </summary>
		internal override void Clear()
		{
			value = 0;
		}

		/// <summary>
		/// Get the value of current variant.
		/// </summary>
		public override object Value
		{
			get
			{
				return value;
			}
		}

		/// <summary>
		/// Set the value with another object, throw an exception if the value cannot convert to the type
		/// of the current instance.
		/// </summary>
		/// <param name="value">
		/// The value to be initialized the instance with.
		/// </param>
		/// <param name="format">
		/// The format used to convert <c>value</c> instance.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// The value cannot be converted to the type of current instance.
		/// </exception>
		/// <exception cref="System.OverflowException">
		/// The value represented too big or too small number for current instance.
		/// </exception>
		protected internal override void SetValue(object value, IFormatProvider format)
		{
			// A null value or an empty string both mean zero rather than a parse error.
			string strValue = value as string;
			if (value == null || (strValue != null && strValue.Length == 0))
			{
				this.value = 0;
				return;
			}

			#region Pre process conversion from string

			if (strValue != null)
			{
				// MELSEC string format
				VariantFormat varFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
				if (varFormat != null)
				{
					if (varFormat.IPAddress)
					{
						this.value = (int)ParseIPAddress(strValue);
						return;
					}
					else if (varFormat.Unsigned)
					{
						// Unsigned text is parsed as uint and reinterpreted, so "4294967295" is
						// stored as -1.
						this.value = (int)uint.Parse(strValue, varFormat.CultureInfo);
						return;
					}
					else if (strValue == varFormat.CultureInfo.NumberFormat.NegativeSign)
					{
						this.value = 0;
						return;
					}

					// Convert.ToInt32 with a base accepts only 2, 8, 10 or 16, so NumBase must map
					// to one of those values.
					this.value = Convert.ToInt32(strValue, (int)varFormat.NumBase);
					return;
				}

				// For GX string format
				NumberFormatInfo numFormat = (NumberFormatInfo)format.GetFormat(typeof(NumberFormatInfo));
				if (numFormat != null)
				{
					if (strValue == numFormat.NegativeSign)
					{
						this.value = 0;
						return;
					}
				}
			}

			#endregion

			// Non-string values, and strings with no VariantFormat, go through IConvertible and
			// throw on bad or out of range input.
			this.value = Convert.ToInt32(value, format);
		}

		internal void SetValue(string value, int fromBase)
		{
			if (value == null || value.Length == 0)
				this.value = 0;
			else
				this.value = Convert.ToInt32(value, fromBase);
		}

		void INumbaseSupport.SetValue(string value, int numBase)
		{
			if (value == null || value.Length == 0)
				this.value = 0;
			else
				this.value = Convert.ToInt32(value, numBase);
		}

		void INumbaseSupport.SetValueWithPrefix(string value)
		{
			// The prefix match is case sensitive, so "0X1F" is not recognized as hex and falls
			// through to decimal parsing.
			if (value.IndexOf("0b") == 0)
				SetValue(value.Substring(2, value.Length - 2), 2);
			else if (value.IndexOf("0o") == 0)
				SetValue(value.Substring(2, value.Length - 2), 8);
			else if (value.IndexOf("0x") == 0)
				SetValue(value.Substring(2, value.Length - 2), 16);
			else
				SetValue(value, CultureInfo.InvariantCulture);
		}

		string INumbaseSupport.GetValue(int numBase)
		{
			return Convert.ToString(value, numBase);
		}

		string INumbaseSupport.GetValueWithPrefix(int numBase)
		{
			switch (numBase)
			{
				case 2:
					return "0b" + Convert.ToString(value, numBase);
				case 8:
					return "0o" + Convert.ToString(value, numBase);
				case 16:
					return "0x" + Convert.ToString(value, numBase);
				default:
					// Any base other than 2, 8 or 16 yields plain invariant decimal text with no
					// prefix.
					return value.ToString(CultureInfo.InvariantCulture);
			}
		}

		#endregion

		#region Conversions

		public override bool BoolValue
		{
			get
			{
				// Any nonzero value, including negatives, is true.
				return Convert.ToBoolean(value);
			}
		}

		public override int IntValue
		{
			get
			{
				return value;
			}
		}

		public override uint UIntValue
		{
			get
			{
				// Unchecked cast: -1 becomes 4294967295.
				return (uint)value;
			}
		}

		public override long LongValue
		{
			get
			{
				return (long)(int)value;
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
				// Unchecked cast sign-extends first, so -1 becomes 18446744073709551615.
				return (ulong)value;
			}
		}

		public override decimal DecimalValue
		{
			get
			{
				return (decimal)value;
			}
		}

		public override string StringValue
		{
			get
			{
				return value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Get the <tt>string</tt> representation of current instance, using binary.
		/// </summary>
		public string BinStringValue
		{
			get
			{
				return Convert.ToString(value, 2);
			}
		}

		/// <summary>
		/// Get the <tt>string</tt> representation of current instance, using octal.
		/// </summary>
		public string OctStringValue
		{
			get
			{
				return Convert.ToString(value, 8);
			}
		}

		/// <summary>
		/// Get the <tt>string</tt> representation of current instance, using decimal.
		/// </summary>
		public string DecStringValue
		{
			get
			{
				return Convert.ToString(value, 10);
			}
		}

		/// <summary>
		/// Get the <tt>string</tt> representation of current instance, using hexdidemal.
		/// </summary>
		public string HexStringValue
		{
			get
			{
				// Convert.ToString in base 16 emits two's complement for negatives, so -1 gives
				// "FFFFFFFF".
				return Convert.ToString(value, 16).ToUpper(CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region Operations

		public override Variant Inc()
		{
			// Unchecked arithmetic: int.MaxValue + 1 wraps to int.MinValue.
			return new VariantInt(value + 1);
		}

		public override Variant Dec()
		{
			return new VariantInt(value - 1);
		}

		public override Variant Add(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					// Int with int stays int and wraps on overflow; the other integer cases widen
					// to long.
					return new VariantInt(value + para.IntValue);
				case VariantLong.InnerTypeID:
				// UInt operands are widened to long so values above int.MaxValue keep their
				// magnitude.
				case VariantUInt.InnerTypeID:
					return new VariantLong((long)value + para.LongValue);
				case VariantFloat.InnerTypeID:
					return new VariantFloat((float)value + para.FloatValue);
				case VariantDouble.InnerTypeID:
					return new VariantDouble((double)value + para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					return new VariantDecimal((decimal)value + para.DecimalValue);
			}

			// Types not listed, such as bool or string variants, are handled by the base class.
			return base.Add(para);
		}

		public override Variant Sub(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return new VariantInt(value - para.IntValue);
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					return new VariantLong((long)value - para.LongValue);
				case VariantFloat.InnerTypeID:
					return new VariantFloat((float)value - para.FloatValue);
				case VariantDouble.InnerTypeID:
					return new VariantDouble((double)value - para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					return new VariantDecimal((decimal)value - para.DecimalValue);
			}

			return base.Sub(para);
		}

		public override Variant Mul(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return new VariantInt(value * para.IntValue);
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					return new VariantLong((long)value * para.LongValue);
				case VariantFloat.InnerTypeID:
					return new VariantFloat((float)value * para.FloatValue);
				case VariantDouble.InnerTypeID:
					return new VariantDouble((double)value * para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					return new VariantDecimal((decimal)value * para.DecimalValue);
			}

			return base.Mul(para);
		}

		public override Variant Div(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					// Division by zero yields an int zero for every operand type instead of
					// throwing, so the result type differs from the non-zero case.
					if (para.IntValue == 0)
						return new VariantInt(0);

					// int.MinValue divided by -1 throws OverflowException.
					return new VariantInt(value / para.IntValue);
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					if (para.LongValue == 0)
						return new VariantInt(0);

					return new VariantLong((long)value / para.LongValue);
				case VariantFloat.InnerTypeID:
					if (para.FloatValue == 0)
						return new VariantInt(0);

					return new VariantFloat((float)value / para.FloatValue);
				case VariantDouble.InnerTypeID:
					if (para.DoubleValue == 0)
						return new VariantInt(0);

					return new VariantDouble((double)value / para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					if (para.DecimalValue == 0)
						return new VariantInt(0);
					return new VariantDecimal((decimal)value / para.DecimalValue);
			}

			return base.Div(para);
		}

		public override Variant Mod(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					// A zero divisor returns the dividend unchanged, converted back to a Variant.
					if (para.IntValue == 0)
						return (Variant)value;

					return new VariantInt(value % para.IntValue);
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					if (para.LongValue == 0)
						return (Variant)value;

					return new VariantLong((long)value % para.LongValue);
				case VariantFloat.InnerTypeID:
					if (para.FloatValue == 0)
						return (Variant)value;

					return new VariantFloat((float)value % para.FloatValue);
				case VariantDouble.InnerTypeID:
					if (para.DoubleValue == 0)
						return (Variant)value;

					return new VariantDouble((double)value % para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					if (para.DecimalValue == 0)
						return (Variant)value;

					return new VariantDecimal((decimal)value % para.DecimalValue);
			}

			return base.Mod(para);
		}

		#region Comparations

		public override bool Greater(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value > para.IntValue;
				case VariantUInt.InnerTypeID:
					// Widening to long keeps a negative int below any uint value; an unsigned
					// comparison would wrap it.
					return value > (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value > para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value > para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value > para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value > para.DecimalValue;
			}

			return base.Greater(para);
		}

		public override bool GreaterOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value >= para.IntValue;
				case VariantUInt.InnerTypeID:
					return value >= (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value >= para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value >= para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value >= para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value >= para.DecimalValue;
			}

			return base.GreaterOrEqual(para);
		}

		public override bool Less(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value < para.IntValue;
				case VariantUInt.InnerTypeID:
					return value < (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value < para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value < para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value < para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value < para.DecimalValue;
			}

			return base.Less(para);
		}

		public override bool LessOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value <= para.IntValue;
				case VariantUInt.InnerTypeID:
					return value <= (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value <= para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value <= para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value <= para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value <= para.DecimalValue;
			}

			return base.LessOrEqual(para);
		}

		public override bool Equal(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value == para.IntValue;
				case VariantUInt.InnerTypeID:
					return value == (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value == para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value == para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value == para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value == para.DecimalValue;
			}

			return base.Equal(para);
		}

		public override bool NotEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return value != para.IntValue;
				case VariantUInt.InnerTypeID:
					return value != (long)para.UIntValue;
				case VariantLong.InnerTypeID:
					return (long)value != para.LongValue;
				case VariantFloat.InnerTypeID:
					return (float)value != para.FloatValue;
				case VariantDouble.InnerTypeID:
					return (double)value != para.DoubleValue;
				case VariantDecimal.InnerTypeID:
					return (decimal)value != para.DecimalValue;
			}

			return base.NotEqual(para);
		}

		#endregion

		public override Variant Neg()
		{
			return new VariantInt(-value);
		}

		public override Variant Complement()
		{
			return new VariantInt(~value);
		}

		public override Variant And(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return new VariantInt(value & para.IntValue);
				case VariantUInt.InnerTypeID:
					// Against a uint the int is reinterpreted as uint and the result is unsigned.
					return new VariantUInt(this.UIntValue & para.UIntValue);
				case VariantLong.InnerTypeID:
					// The int is zero-extended through UIntValue, so a negative int never sets the
					// upper 32 bits of the long result.
					return new VariantLong(this.UIntValue & para.LongValue);
			}

			return base.And(para);
		}

		public override Variant Or(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return new VariantInt(value | para.IntValue);
				case VariantUInt.InnerTypeID:
					return new VariantUInt(this.UIntValue | para.UIntValue);
				case VariantLong.InnerTypeID:
					return new VariantLong(this.UIntValue | para.LongValue);
			}

			return base.Or(para);
		}

		public override Variant Xor(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
					return new VariantInt(value ^ para.IntValue);
				case VariantUInt.InnerTypeID:
					return new VariantUInt(this.UIntValue ^ para.UIntValue);
				case VariantLong.InnerTypeID:
					return new VariantLong(this.UIntValue ^ para.LongValue);
			}

			return base.Xor(para);
		}

		public override Variant Abs()
		{
			// Math.Abs throws OverflowException for int.MinValue.
			return new VariantInt(Math.Abs(value));
		}

		public override Variant ShiftLeft(int para)
		{
			// C# masks the shift count to its low 5 bits, so a shift by 32 leaves the value
			// unchanged.
			return new VariantInt(value << para);
		}

		public override Variant ShiftRight(int para)
		{
			// Arithmetic shift: the sign bit is copied in, so -8 >> 1 is -4.
			return new VariantInt(value >> para);
		}

		#endregion

		#region Display

		/// <summary>
		/// Get the string rendition of the value with the default format.
		/// </summary>
		/// <returns>
		/// The string representation of the value of this instance.
		/// </returns>
		public override string ToString()
		{
			return value.ToString();
		}

		/// <summary>
		/// Get the string rendition of the value with the specified format provider.
		/// </summary>
		/// <param name="format">
		/// The <tt>IStringFormatProvider</tt> to use when formatting the string representation.
		/// </param>
		/// <returns>
		/// The string representation of the value of this instance.
		/// </returns>
		public override string ToString(VariantFormat format)
		{
			// default
			if (format.UseDefaultProvider)
				return value.ToString(format.FormatString, format.CultureInfo);

			// ip address string representation
			if (format.IPAddress)
			{
				// The bits are reinterpreted as uint, so -1 is formatted as 255.255.255.255.
				return VariantFormat.FormatIPAddress((uint)value, format);
			}

			// other special string representation
			string result;

			if (format.Unsigned)
			{
				// Unsigned output is always decimal, whatever NumBase says.
				result = Convert.ToString((uint)value, format.CultureInfo);
			}
			else
			{
				switch (format.NumBase)
				{
					case VariantFormat.NumberBase.Bin:
					case VariantFormat.NumberBase.Oct:
						result = Convert.ToString(value, (int)format.NumBase);
						break;
					case VariantFormat.NumberBase.Hex:
						if (format.LowerCase)
							result = Convert.ToString(value, (int)format.NumBase);
						else
							result = Convert.ToString(value, (int)format.NumBase).ToUpper(format.CultureInfo);
						break;
					default:
						// The default case uses the current culture rather than
						// format.CultureInfo.
						result = value.ToString();
						break;
				}

				// negative number cannot output with leading zeros
				if (value < 0)
					return result;
			}

			// Padding needs both a precision and LeadingZeros; for example, "7F" with precision 4
			// becomes "007F".
			if (format.Precision == -1 || !format.LeadingZeros)
				return result;

			StringBuilder stringResult = new StringBuilder(20);
			int repLen = result.Length;
			// Text already longer than Precision is never truncated.
			for (int i = repLen; i < format.Precision; i ++)
				stringResult.Append('0');

			stringResult.Append(result);

			return stringResult.ToString();
		}

		#endregion

		#region Validation

		public override Regex GetInputValidator(IFormatProvider format)
		{
			int precision = -1;
			string pattern;

			VariantFormat varFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
			if (varFormat != null)
			{
				if (varFormat.IPAddress)
				{
					pattern = ipInputPattern;
				}
				else if (varFormat.Unsigned)
				{
					pattern = unsignedInputPattern;
				}
				else
				{
					switch (varFormat.NumBase)
					{
						case VariantFormat.NumberBase.Bin:
							pattern = binInputPattern;
							break;
						case VariantFormat.NumberBase.Oct:
							pattern = octInputPattern;
							break;
						case VariantFormat.NumberBase.Hex:
							pattern = hexInputPattern;
							break;
						default:
							pattern = signedInputPattern;
							break;
					}
				}

				// Precision is read even in IP mode, but the IP pattern has no placeholder, so it
				// has no effect there.
				precision = varFormat.Precision;
			}
			else			// Default to GX, which are signed
				pattern = signedInputPattern;

			StringBuilder builder = new StringBuilder(pattern);

			if (precision > 0)
				builder.Replace("{precision}", precision.ToString());
			else
				builder.Replace("{0,{precision}}", "*");

			return new Regex(builder.ToString());
		}

		#endregion

		#region Serialization

		protected override void SerializeData(BinaryWriter writer)
		{
			// Always writes 4 bytes little endian, which must match the ReadInt32 in
			// DeserializeData.
			writer.Write(value);
		}

		protected override void DeserializeData(BinaryReader reader)
		{
			value = reader.ReadInt32();
		}

		#endregion

		/// <summary>
		/// An instance of VariantInt with 0.
		/// </summary>
		public static readonly VariantInt Zero = new VariantInt();
	}
}
