using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Represents a type of variant who takes 64 bits space.
	/// </summary>
	/// <remarks>
	/// The implementation of this type uses <c>long</c> or <c>ulong</c> to represent
	/// the actual value.
	/// </remarks>
	public sealed class VariantLong : Variant, Variant.INumbaseSupport
	{
		#region Format Strength

		private const string binInputPattern = @"^[01]{0,{precision}}$";
		private const string octInputPattern = @"^[0-7]{0,{precision}}$";
		private const string signedInputPattern = @"^-?[0-9]{0,{precision}}$";
		private const string unsignedInputPattern = @"^[0-9]{0,{precision}}$";
		private const string hexInputPattern = @"^[0-9a-fA-F]{0,{precision}}$";
		/// <summary>
		/// Same partial-input IP pattern as VariantInt; each octet is 0 to 255 and each part is
		/// optional.
		/// </summary>
		private const string ipInputPattern = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?\.){0,3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?$";

		#endregion

		/// <summary>
		/// Backing store; all conversions and operations read this one signed 64 bit field.
		/// </summary>
		private long value;

		#region Constructor

		/// <summary>
		/// Initialize an instance of <tt>VariantLong</tt> with "0".
		/// </summary>
		public VariantLong()
		{
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantLong</tt> with an <c>int</c> value.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned.
		/// </param>
		public VariantLong(long value)
		{
			this.value = value;
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantLong</tt> with a <c>string</c> or an
		/// <c>int</c> value.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned (must be in string format or type <c>object</c>).
		/// </param>
		public VariantLong(object value)
		{
			SetValue(value);
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantLong</tt> with a <c>string</c> or an
		/// <c>int</c> value and a specified format provider.
		/// </summary>
		/// <param name="value">
		/// Value to be assigned (must be in string format or type <c>object</c>).
		/// </param>
		/// <param name="format">
		/// Format provider.
		/// </param>
		public VariantLong(object value, IFormatProvider format)
		{
			SetValue(value, format);
		}

		/// <summary>
		/// Initialize an instance of <tt>VariantLong</tt> by using <c>string</c> representation
		/// of the value and the base source string in "base".
		/// </summary>
		/// <param name="value">
		/// Valid <tt>string</tt> that represents the value.
		/// </param>
		/// <param name="fromBase">
		/// Base of the <tt>string</tt> value.
		/// </param>
		public VariantLong(string value, int fromBase)
		{
			SetValue(value, fromBase);
		}

		#endregion

		#region Inner Type Specifier

		/// <summary>
		/// Specifier to the inner type of variant.
		/// </summary>
		public const string InnerTypeName = "long";

		/// <summary>
		/// Specifier to the inner type of variant.
		/// </summary>
		public const int InnerTypeID = 2;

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

		public override bool IsLong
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
			string strValue = value as string;
			// A null value or an empty string both mean zero rather than a parse error.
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
				// The VariantFormat branch takes priority over the NumberFormatInfo check below.
				if (varFormat != null)
				{
					if (varFormat.IPAddress)
					{
						// The IP result is stored without a cast, so addresses keep their unsigned
						// 32 bit value in the long.
						this.value = ParseIPAddress(strValue);
						return;
					}
					else if (varFormat.Unsigned)
					{
						// Unsigned text is parsed as ulong and reinterpreted, so values above
						// long.MaxValue become negative.
						this.value = (long)ulong.Parse(strValue, varFormat.CultureInfo);
						return;
					}
					else if (strValue == varFormat.CultureInfo.NumberFormat.NegativeSign)
					{
						this.value = 0;
						return;
					}

					// NumBase must be 2, 8, 10 or 16 for Convert.ToInt64.
					this.value = Convert.ToInt64(strValue, (int)varFormat.NumBase);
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

			this.value = Convert.ToInt64(value, format);
		}

		internal void SetValue(string value, int fromBase)
		{
			if (value == null || value.Length == 0)
				this.value = 0;
			else
				this.value = Convert.ToInt64(value, fromBase);
		}

		void INumbaseSupport.SetValue(string value, int numBase)
		{
			if (value == null || value.Length == 0)
				this.value = 0;
			else
				this.value = Convert.ToInt64(value, numBase);
		}

		void INumbaseSupport.SetValueWithPrefix(string value)
		{
			// Case sensitive prefixes; anything else is parsed as invariant culture text.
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
					return value.ToString(CultureInfo.InvariantCulture);
			}
		}

		#endregion

		#region Conversions

		public override bool BoolValue
		{
			get
			{
				return Convert.ToBoolean(value);
			}
		}

		public override int IntValue
		{
			get
			{
				// Unchecked cast keeps only the low 32 bits.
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
				return value;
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
				// Float has a 24 bit mantissa, so large longs lose precision.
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
				return Convert.ToString(value, 16).ToUpper(CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region Operations

		public override Variant Inc()
		{
			return new VariantLong(value + 1);
		}

		public override Variant Dec()
		{
			return new VariantLong(value - 1);
		}

		public override Variant Add(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					// All integer operand types widen to long, and overflow wraps unchecked.
					return new VariantLong((long)value + para.LongValue);
				case VariantFloat.InnerTypeID:
					return new VariantFloat((float)value + para.FloatValue);
				case VariantDouble.InnerTypeID:
					return new VariantDouble((double)value + para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					return new VariantDecimal((decimal)value + para.DecimalValue);
			}

			return base.Add(para);
		}

		public override Variant Sub(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					// Division by zero yields a long zero whatever the operand type.
					if (para.LongValue == 0)
						return new VariantLong(0);

					// long.MinValue divided by -1 throws OverflowException.
					return new VariantLong((long)value / para.LongValue);
				case VariantFloat.InnerTypeID:
					if (para.FloatValue == 0)
						return new VariantLong(0);

					return new VariantFloat((float)value / para.FloatValue);
				case VariantDouble.InnerTypeID:
					if (para.DoubleValue == 0)
						return new VariantLong(0);

					return new VariantDouble((double)value / para.DoubleValue);
				case VariantDecimal.InnerTypeID:
					if (para.DecimalValue == 0)
						return new VariantLong(0);
					return new VariantDecimal((decimal)value / para.DecimalValue);
			}

			return base.Div(para);
		}

		public override Variant Mod(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					// A zero divisor returns the dividend unchanged.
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
					// An int or uint operand is exact when widened to long.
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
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
				case VariantLong.InnerTypeID:
				case VariantUInt.InnerTypeID:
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
			return new VariantLong(-value);
		}

		public override Variant Complement()
		{
			return new VariantLong(~value);
		}

		public override Variant And(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
				case VariantUInt.InnerTypeID:
					// The int operand is zero-extended through UIntValue, so -1 acts as 0xFFFFFFFF
					// and never touches the upper 32 bits.
					return new VariantLong(value & para.UIntValue);
				case VariantLong.InnerTypeID:
					return new VariantLong(value & para.LongValue);
			}

			return base.And(para);
		}

		public override Variant Or(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
				case VariantUInt.InnerTypeID:
					return new VariantLong(value | para.UIntValue);
				case VariantLong.InnerTypeID:
					return new VariantLong(value | para.LongValue);
			}

			return base.Or(para);
		}

		public override Variant Xor(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:
				case VariantUInt.InnerTypeID:
					return new VariantLong(value ^ para.UIntValue);
				case VariantLong.InnerTypeID:
					return new VariantLong(value ^ para.LongValue);
			}

			return base.Xor(para);
		}

		public override Variant Abs()
		{
			// Math.Abs throws OverflowException for long.MinValue.
			return new VariantLong(Math.Abs(value));
		}

		public override Variant ShiftLeft(int para)
		{
			// The shift count is masked to its low 6 bits.
			return new VariantLong(value << para);
		}

		public override Variant ShiftRight(int para)
		{
			return new VariantLong(value >> para);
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
				// Only the low 32 bits are formatted as an address.
				return VariantFormat.FormatIPAddress((uint)(value & 0xFFFFFFFFL), format);
			}

			// other special string representation
			string result;

			if (format.Unsigned)
			{
				// Unsigned output is always decimal.
				result = Convert.ToString((ulong)value, format.CultureInfo);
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
						result = value.ToString();
						break;
				}

				// negative number cannot output with leading zeros
				if (value < 0)
					return result;
			}

			// Unlike VariantInt, LeadingZeros is not checked here, so any precision other than -1
			// pads with zeros.
			if (format.Precision == -1)
				return result;

			StringBuilder stringResult = new StringBuilder(20);
			int repLen = result.Length;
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

				precision = varFormat.Precision;
			}
			else			// Default to GX, which are signed
				pattern = signedInputPattern;

			StringBuilder builder = new StringBuilder(pattern);

			// A precision of 0 or -1 removes the length limit instead of allowing only empty
			// input.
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
			// Always writes 8 bytes, matching ReadInt64.
			writer.Write(value);
		}

		protected override void DeserializeData(BinaryReader reader)
		{
			value = reader.ReadInt64();
		}

		#endregion

		/// <summary>
		/// An instance of VariantLong with 0.
		/// </summary>
		public static readonly VariantLong Zero = new VariantLong();
	}
}
