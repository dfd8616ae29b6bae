#region Using directives

using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Variant used for floating point values.
	/// </summary>
	public sealed class VariantFloat : Variant
	{
		/// <summary>
		/// Default variant with value 0.0. A static readonly instance.
		/// </summary>
		public static readonly VariantFloat Zero = new VariantFloat();

        // pattern to check input with comma for float
        private const string inputPatternFull = @"^-?[0-9]*\{comma}?[0-9]{0,{precision}}$";
        // pattern to check input without comma for float
        private const string inputPatternNoComma = @"^-?[0-9]*$";
        // pattern to check input with comma and no precision for float
        private const string inputPatternNoPrecision = @"^-?[0-9]*\{comma}?[0-9]*$";

		/// <summary>
		/// Stored as a 32-bit float; a fresh instance holds 0.0, and SerializeData writes exactly
		/// these four bytes.
		/// </summary>
		private float value;

		#region Constructors

		/// <summary>
		/// Creates an empty variant. <see cref="InnerTypeName"/> is returned when calling <see cref="Variant.InnerType"/>.
		/// </summary>
		public VariantFloat() {}

		/// <summary>
		/// Creates a variant with <paramref name="value"/>. <see cref="InnerTypeName"/> is returned when calling <see cref="Variant.InnerType"/>.
		/// </summary>
		/// <param name="value"></param>
		public VariantFloat(float value)
		{
			this.value = value;
		}

		/// <summary>
		/// Creates a Variant object with inner type float. The default IFormatProvider according to Variant.Factory is used for the conversion.
		/// </summary>
		/// <param name="value">Value</param>
		public VariantFloat(object value) 
		{
			// Goes through the single-argument SetValue, whose default provider is supplied by the
			// base class rather than here.
			SetValue(value); 
		}

		/// <summary>
		/// Creates a Variant object with inner type float and an IFormatProvider.
		/// </summary>
		/// <param name="value">Value</param>
		/// <param name="format">Format string for the conversion.</param>
		public VariantFloat(object value, IFormatProvider format)  
		{
			SetValue(value, format); 
		}

		#endregion

		#region Public Raggedy

		/// <summary>
		/// Name of the inner type. Is returned when calling <see cref="Variant.InnerType"/>.
		/// </summary>
		public const string InnerTypeName = "float"; 

		/// <summary>
		/// ID of the inner type. Is returned when calling <see cref="Variant.InnerTypeID"/>.
		/// </summary>
		public const int InnerTypeID = 8;

		public override string TypeName
		{
			get { return InnerTypeName; }
		}

		public override int TypeID
		{
			get { return InnerTypeID; }
		}

		public override bool IsFloat
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the inner value as Object.
		/// </summary>
		public override Object Value
		{
			get { return this.value; }
		}

		/// <summary>
		/// Clears the inner value.
		/// </summary>
		internal override void Clear()
		{ 
			value = 0;
		}
        
        #endregion

		#region Set

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">New value.</param>
		/// <param name="format">Format template (see IFormatProvider).</param>
		protected internal override void SetValue(Object value , IFormatProvider format)
		{
            // A null input counts as zero instead of throwing, just like an empty string.
            if (value == null)
            {
                this.value = 0;
                return;
            }
            
            string str = value as string;
            if (str != null)
            {
                if (str.Length == 0)
                    this.value = 0;
                else
                {
                    // Assumes format is not null; a null provider throws here before any parsing
                    // happens.
                    NumberFormatInfo nfi = (NumberFormatInfo)format.GetFormat(typeof(NumberFormatInfo));
                    if (nfi != null)
                    {
						// special handling of float strings
						if (str == nfi.NumberDecimalSeparator || str == nfi.NegativeSign)
						{
							this.value = 0;						
							return;
						}
						else if (str == (nfi.NegativeSign + nfi.NumberDecimalSeparator))
						{
							this.value = 0;						
							return;
						}
						// end of special handling of float strings
                    }
                    // Anything else goes to Single.Parse, which throws on text it cannot read, so
                    // the validator from GetInputValidator should screen input before it reaches
                    // this line.
                    this.value = Single.Parse(str, format);
                }
            }
            else
                this.value = Convert.ToSingle(value, format);
		}

		#endregion

        /// <summary>
		/// Gets a validator (regex) for input strings.
		/// </summary>
		/// <returns>Regex validator.</returns>
		public override Regex GetInputValidator(IFormatProvider format)
		{
            // check if the variant format has forced a precision to the input
            int myPrecision = -1;
            // Only a VariantFormat provider knows about precision, so any other provider leaves
            // myPrecision at -1, meaning no limit.
            VariantFormat variantFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
            if (variantFormat != null)
                myPrecision = variantFormat.Precision;

            // first check if a precision was forced to the input variant format, use that to set
            // the validator string accordingly
            if (myPrecision == 0)
                // return pattern that does not accept any digits after a comma and does not
                // accept a comma at all.
                return new Regex(inputPatternNoComma);
            
            // no comma precision forced, so check for the number format
            string decimalSeparator;
            // When the provider supplies no NumberFormatInfo, the separator falls back to the
            // current culture, so the pattern still has one.
            NumberFormatInfo nfi = (NumberFormatInfo)format.GetFormat(typeof(NumberFormatInfo));
            if (nfi != null)
                decimalSeparator = nfi.NumberDecimalSeparator;
            else
                decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            
            // precision checking is tracked from a defined default variant format precision
            if (myPrecision > 0)
            {
                // a defined precision given from variant format, use only precision for the
                // given defined precision
                StringBuilder builder = new StringBuilder(inputPatternFull);
                // The separator is inserted without Regex.Escape and relies on the backslash
                // already in the pattern, so it only works for one-character separators. Example:
                // "," with precision 2 gives ^-?[0-9]*\,?[0-9]{0,2}$, which accepts "12,34" and
                // "-," but rejects "1,234".
                builder.Replace("{comma}", decimalSeparator);
                builder.Replace("{precision}", myPrecision.ToString());
                return new Regex(builder.ToString());
            }
            else
            {
                // normal variant format "free" precision handling, so look only for any trailing
                // decimal separator with any digits
                return new Regex(inputPatternNoPrecision.Replace("{comma}", decimalSeparator));
            }
        }

		#region Properties

		///<summary>
		/// Value converted to bool.
		///</summary>
		public override bool BoolValue
		{
			// Convert.ToBoolean on a float gives true for any nonzero value, NaN included.
			get { return Convert.ToBoolean(value); }
		}

		/// <summary>
		/// Value converted to int.
		/// </summary>
		public override int IntValue
		{
			// These casts truncate toward zero. Out-of-range values and NaN are unchecked
			// conversions, so the result is unspecified and nothing is thrown.
			get { return (int)value; }
		}

		/// <summary>
		/// Value converted to uint.
		/// </summary>
		public override uint UIntValue
		{
			get { return (uint)value; }
		}

		/// <summary>
		/// Value converted to long.
		/// </summary>
		public override long LongValue
		{
			get { return (long)value; }
		}

		/// <summary>
		/// Value converted to double.
		/// </summary>
		public override double DoubleValue
		{
			get { return value; }
		}

		/// <summary>
		/// Value converted to float.
		/// </summary>
		public override float FloatValue
		{
			get { return value; }
		}

		/// <summary>
		/// Value converted to ulong.
		/// </summary>
		public override ulong ULongValue
		{
			get { return (ulong)value; }
		}

		/// <summary>
		/// Value converted to decimal.
		/// </summary>
		public override decimal DecimalValue
		{
			// Unlike the integer casts, the decimal cast throws OverflowException for NaN,
			// infinity, or a magnitude beyond the decimal range.
			get { return (decimal)value; }
		}

		/// <summary>
		/// Value converted to string.
		/// </summary>
		public override string StringValue
		{
			// Depends on the thread's current culture, so the decimal separator differs between
			// machines; use ToString(VariantFormat) when the output must be fixed.
			get { return Convert.ToString(value, CultureInfo.CurrentCulture); }
		}

		#endregion

		#region Operations

		/// <summary>
		/// Adds two variants. Tries to keep inner type relationships.
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override Variant Add(Variant para)
		{
			// Integer operands up to long, and float itself, are combined in float. A long loses
			// precision once it goes past 2^24.
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return new VariantFloat(value + para.FloatValue);

				case VariantDouble.InnerTypeID:
					// A double operand widens the result to VariantDouble, so precision is never
					// dropped back to float.
					return new VariantDouble(DoubleValue + para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					// A decimal operand makes the result decimal; DecimalValue throws if this
					// float is NaN, infinite or out of decimal range.
					return new VariantDecimal(DecimalValue + para.DecimalValue);
			}

			// Any other type ID, for example unsigned types, is left to the base Variant.
			return base.Add(para);
		}

		/// <summary>
		/// Subs two variants. Tries to keep inner type relationships.
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override Variant Sub(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return new VariantFloat(value - para.FloatValue);

				case VariantDouble.InnerTypeID:
					return new VariantDouble(DoubleValue - para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					return new VariantDecimal(DecimalValue - para.DecimalValue);
				
			}

			return base.Sub(para);
		}

		/// <summary>
		/// Multiplies two variants. Tries to keep inner type relationships.
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override Variant Mul(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return new VariantFloat(value * para.FloatValue);

				case VariantDouble.InnerTypeID:
					return new VariantDouble(DoubleValue * para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					return new VariantDecimal(DecimalValue * para.DecimalValue);
			}

			return base.Mul(para);
		}

		/// <summary>
		/// Divides two variants. Tries to keep inner type relationships.
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override Variant Div(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					// Dividing by zero does not give infinity or NaN here; it returns a new zero
					// float instead.
					if (para.FloatValue == 0)
						return new VariantFloat();
					return new VariantFloat(FloatValue / para.FloatValue);

				case VariantDouble.InnerTypeID:
					// Even on the double path, a zero divisor gives a float zero, not a
					// VariantDouble.
					if (para.DoubleValue == 0)
						return new VariantFloat();
					return new VariantDouble(DoubleValue / para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					if (para.DecimalValue == Decimal.Zero)
						return new VariantFloat();
					return new VariantDecimal(DecimalValue / para.DecimalValue);
			}

			return base.Div(para);
		}

		/// <summary>
		/// Computes the remainder of two variants. Tries to keep inner type relationships.
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override Variant Mod(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					// A remainder by zero gives back this value unchanged (through the Variant
					// conversion) rather than NaN.
					if (para.FloatValue == 0)
						return (Variant)value;
					return new VariantFloat(FloatValue % para.FloatValue);

				case VariantDouble.InnerTypeID:
					if (para.DoubleValue == 0)
						return (Variant)value;
					return new VariantDouble(DoubleValue % para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					if (para.DecimalValue == Decimal.Zero)
						return (Variant)value;
					return new VariantDecimal(DecimalValue % para.DecimalValue);
			}

			return base.Mod(para);
		}

		/// <summary>
		/// Greater
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool Greater(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					// These comparisons follow IEEE rules: if either side is NaN, every ordering
					// and Equal return false and NotEqual returns true.
					return value > para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue > para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue > para.DecimalValue;
			}

			return base.Greater(para);
		}

		/// <summary>
		/// Greater or equal
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool GreaterOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return value >= para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue >= para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue >= para.DecimalValue;
			}

			return base.GreaterOrEqual(para);
		}

		/// <summary>
		/// Less
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool Less(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return value < para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue < para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue < para.DecimalValue;
			}

			return base.Less(para);
		}

		/// <summary>
		/// Less or equal
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool LessOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return value <= para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue <= para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue <= para.DecimalValue;
			}

			return base.LessOrEqual(para);
		}

		/// <summary>
		/// Equal
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool Equal(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					// Exact float equality with no tolerance, so 0.1f + 0.2f does not equal 0.3f.
					return value == para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue == para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue == para.DecimalValue;
			}

			return base.Equal(para);
		}

		/// <summary>
		/// Not equal
		/// </summary>
		/// <param name="para">Second operation argument.</param>
		/// <returns>Result of the operation.</returns>
		public override bool NotEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantSByte.InnerTypeID:
				case VariantShort.InnerTypeID:
				case VariantInt.InnerTypeID:
				case InnerTypeID:
				case VariantLong.InnerTypeID:
					return ! (value == para.FloatValue);

				case VariantDouble.InnerTypeID:
					return ! (DoubleValue == para.DoubleValue);

				case VariantDecimal.InnerTypeID:
					return DecimalValue != para.DecimalValue;
			}

			return base.NotEqual(para);
		}

		/// <summary>
		/// Negates.
		/// </summary>
		/// <returns>Negtated value.</returns>
		public override Variant Neg()
		{
			return new VariantFloat(-value);
		}

		/// <summary>
		/// Returns the absolute.
		/// </summary>
		/// <returns>Absolute value.</returns>
		public override Variant Abs()
		{
			return new VariantFloat(Math.Abs(value));
		}

		#endregion

		#region ToString

		/// <summary>
		/// Converts to string using the current culture format. 
		/// Note: Use <see cref="ToString(VariantFormat)"/> to convert to string with a specific format.
		/// </summary>
		/// <returns>Current culture string representation.</returns>
		public override string ToString()
		{
            return value.ToString();
		}

        /// <summary>
        /// Converts float to a string based on a given VariantFormat.
        /// </summary>
        /// <param name="format">Format of the future string.</param>
        /// <returns>String</returns>
        public override string ToString(VariantFormat format)
        {
            // Format strings outside the C/I grammar (UseDefaultProvider) are handed to
            // float.ToString as they are, together with the culture.
            if (format.UseDefaultProvider)
                return value.ToString(format.FormatString, format.CultureInfo);
            else if (format.Precision == -1)
            {
                // With no precision, the VariantFormat is passed as the provider; its GetFormat
                // supplies the NumberFormatInfo of the chosen culture.
                return value.ToString(format);
            }
            else
                return value.ToString("F" + format.Precision, format);
        }

		#endregion

        #region Serialization

		/// <summary>
		/// Serializes the float value.
		/// </summary>
		/// <param name="writer">Writer to store the data.</param>
		protected override void SerializeData(BinaryWriter writer)
		{
			// Always four bytes, and DeserializeData must read them back in the same order and
			// width.
			writer.Write(value);
		}
		
		/// <summary>
		/// Deserializes the inner float value.
		/// </summary>
		/// <param name="reader">Reader to get the saved data.</param>
		protected override void DeserializeData(BinaryReader reader)
		{
			value = reader.ReadSingle();
		}

        #endregion
	}
}
