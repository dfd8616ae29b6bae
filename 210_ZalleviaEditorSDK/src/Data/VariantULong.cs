namespace Zallevia.EditorSDK.Data
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Text;

    /// <summary>
    /// Represents a 64-bit unsigned integer variant.
    /// </summary>
    public sealed class VariantULong : Variant
    {
        /// <summary>
        /// Machine value; zero on construction, after Clear, and for null or empty input.
        /// </summary>
        private ulong value;

        /// <summary>
        /// Type name of an instance of this class.
        /// </summary>
        public const string InnerTypeName = "ulong";

        /// <summary>
        /// Type id of an instance of this class.
        /// </summary>
        public const int InnerTypeID = 9;

        /// <summary>
        /// The {0,{precision}} quantifier is either filled with the precision or replaced by "*" in
        /// GetInputValidator, so all four digit patterns must keep that exact text.
        /// </summary>
        private const string binInputPattern = "^[01]{0,{precision}}$";
        private const string octInputPattern = "^[0-7]{0,{precision}}$";
        private const string unsignedInputPattern = "^[0-9]{0,{precision}}$";
        private const string hexInputPattern = "^[0-9a-fA-F]{0,{precision}}$";
        /// <summary>
        /// Each octet is optional and at most four groups may appear, so partly typed addresses
        /// such as "192.168." still match while editing.
        /// </summary>
        private const string ipInputPattern = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?\.){0,3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?$";

        /// <summary>
        /// Constant representing the value zero.
        /// </summary>
        public static readonly VariantULong Zero = new VariantULong();

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantULong"/> class.
        /// </summary>
        public VariantULong()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantULong"/> class.
        /// </summary>
        /// <param name="value">The value of the instance.</param>
        public VariantULong(ulong value)
        {
            this.value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantULong"/> class.
        /// </summary>
        /// <param name="value">The initial value of the instance.</param>
        public VariantULong(object value)
        {
            // Routes through the virtual SetValue overload, so null and empty strings yield zero
            // here too.
            SetValue(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantULong"/> class.
        /// </summary>
        /// <param name="value">The initial value of the instance.</param>
        /// <param name="format">The format provider to be used in conversion from string to machine format.</param>
        public VariantULong(object value, IFormatProvider format)
        {
            SetValue(value, format);
        }

        /// <summary>
        /// Gets the type name of an instance of this class.
        /// </summary>
        /// <value><see cref="InnerTypeName"/></value>
        public override string TypeName
        {
            get
            {
                return InnerTypeName;
            }
        }
	
        /// <summary>
        /// Gets the type id.
        /// </summary>
        /// <value><see cref="InnerTypeID"/></value>
        public override int TypeID
        {
            get
            {
                return InnerTypeID;
            }
        }

        internal override void Clear()
        {
            this.value = 0;
        }

        /// <summary>
        /// Gets the object value of this instance as an <see cref="UInt64"/>.
        /// </summary>
        /// <value>The internal machine value.</value>
        public override object Value
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the instance's value is of type <see cref="UInt64"/>.
        /// </summary>
        /// <value>
        /// 	<see langword="true"/> if this instance's value is of type <see cref="UInt64"/>; 
        ///     otherwise, <see langword="false"/>.
        /// </value>
        public override bool IsULong
        {
            get
            {
                return true;
            }
        }	

        /// <summary>
        /// Sets the value of this instance based on the specified value object and format provider.
        /// If the specified value is of type <see cref="UInt64"/> the value is directly assigned
        /// to the instance's value.
        /// Otherwise the specified value is converted to <see cref="UInt64"/> using
        /// <see cref="M:System.Convert.ToUInt64()"/> before.
        /// </summary>
        /// <param name="value"><see cref="Object"/> that contains the value to set.</param>
        /// <param name="format"><see cref="IFormatProvider"/> for data type conversion.</param>
        protected internal override void SetValue(object value, IFormatProvider format)
        {
            // Null and empty string both map to zero before any parsing is tried.
            string sValue = value as string;
            if (value == null || (sValue != null && sValue.Length == 0))
            {
                this.value = 0;
            }
            else
            {
                if (sValue != null)
                {
                    // A VariantFormat from the provider takes priority; IP address mode wins over
                    // Unsigned, and Unsigned wins over the number base.
                    VariantFormat variantFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
                    if (variantFormat != null)
                    {
                        if (variantFormat.IPAddress)
                        {
                            this.value = ParseIPAddress(sValue);
                            return;
                        }
                        if (variantFormat.Unsigned)
                        {
                            // Unsigned mode parses decimal text with the format's culture, so
                            // group separators and culture rules apply only in this branch.
                            this.value = UInt64.Parse(sValue, variantFormat.CultureInfo);
                            return;
                        }
                        // A lone negative sign is what the user has typed so far, so it is read as
                        // zero instead of failing to parse.
                        if (sValue == variantFormat.CultureInfo.NumberFormat.NegativeSign)
                        {
                            this.value = 0;
                            return;
                        }
                        // Uses the base from NumBase, for example "ff" with base 16 gives 255.
                        this.value = Convert.ToUInt64(sValue, (int)variantFormat.NumBase);
                        return;
                    }
                    // Without a VariantFormat, only the lone negative sign case is handled here;
                    // other strings fall through to Convert.ToUInt64 with the provider.
                    NumberFormatInfo nfi = (NumberFormatInfo)format.GetFormat(typeof(NumberFormatInfo));
                    if (nfi != null)
                    {
                        if (sValue == nfi.NegativeSign)
                        {
                            this.value = 0;
                            return;
                        }
                    }
                }
                this.value = Convert.ToUInt64(value, format);
            }
        }

        /// <summary>
        /// Parses text in the given base without any culture handling; null or empty gives zero.
        /// </summary>
        internal void SetValue(string value, int fromBase)
        {
            if (value == null || value.Length == 0)
                this.value = 0;
            else
                this.value = Convert.ToUInt64(value, fromBase);
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Boolean"/>.
        /// The value is converted using <see cref="M:System.Convert.ToBoolean()"/>.
        /// </summary>
        public override bool BoolValue
        {
            get
            {
				return Convert.ToBoolean(this.value);
            }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Int32"/>.
        /// The value is converted by an unchecked cast.
        /// </summary>
        public override int IntValue
        {
            get { return (int)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="UInt32"/>.
        /// The value is converted by an unchecked cast.
        /// </summary>
        public override uint UIntValue
        {
            get { return (uint)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Int64"/>.
        /// The value is converted by an unchecked cast.
        /// </summary>
        public override long LongValue
        {
            get { return (long)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Double"/>.
        /// The value is converted by a cast.
        /// </summary>
        public override double DoubleValue
        {
            get { return (double)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Single"/>.
        /// The value is converted by a cast.
        /// </summary>
        public override float FloatValue
        {
            get { return (float)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="UInt64"/>.
        /// </summary>
        public override ulong ULongValue
        {
            get { return this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="Decimal"/>.
        /// The value is converted by a cast.
        /// </summary>
        public override decimal DecimalValue
        {
            get { return (decimal)this.value; }
        }

        /// <summary>
        /// Gets the value of the instance as <see cref="String"/>.
        /// The value is formatted using the current culture.
        /// </summary>
        public override string StringValue
        {
            get { return this.value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Increments the instance's value by one. 
        /// The returned value is of the same type as this instance.
        /// </summary>
        /// <returns>A <see cref="Variant"/> which represents this instance's value incremented by one.</returns>
        public override Variant Inc()
        {
            // Unchecked ulong arithmetic wraps, so ulong.MaxValue + 1 gives 0.
            return new VariantULong((ulong)(this.value + 1));
        }

        /// <summary>
        /// Decrements the instance's value by one.
        /// The returned value is of the same type as this instance.
        /// </summary>
        /// <returns>A <see cref="Variant"/> which represents this instance's value decremented by one.</returns>
        public override Variant Dec()
        {
            // Wraps on underflow: 0 - 1 gives ulong.MaxValue.
            return new VariantULong((ulong)(this.value - 1));
        }

        /// <summary>
        /// Adds the specified value to this value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the parameter to add.</param>
        /// <returns>A <see cref="Variant"/> representing the addition.</returns>
        public override Variant Add(Variant para)
        {
            // Listed type IDs use integer ulong arithmetic; float, double and decimal operands
            // promote the result to that operand's type; anything else goes to the base class.
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    // Wraps on overflow instead of throwing.
                    return new VariantULong((ulong)(this.value + para.ULongValue));
                case 8:
                    return new VariantFloat(this.FloatValue + para.FloatValue);
                case 3:
                    return new VariantDouble(this.DoubleValue + para.DoubleValue);
                case 7:
                    return new VariantDecimal(this.DecimalValue + para.DecimalValue);
                default:
                    return base.Add(para);
            }
        }

        /// <summary>
        /// Subtracts the specified value from this value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the parameter to subtract.</param>
        /// <returns>A <see cref="Variant"/> representing the subtraction.</returns>
        public override Variant Sub(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    // Wraps when the parameter is larger, for example 2 - 3 gives ulong.MaxValue.
                    return new VariantULong((ulong)(this.value - para.ULongValue));
                case 8:
                    return new VariantFloat(this.FloatValue - para.FloatValue);
                case 3:
                    return new VariantDouble(this.DoubleValue - para.DoubleValue);
                case 7:
                    return new VariantDecimal(this.DecimalValue - para.DecimalValue);
                default:
                    return base.Sub(para);
            }
        }

        /// <summary>
        /// Multiplies the specified value with this value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the parameter to multiply.</param>
        /// <returns>A <see cref="Variant"/> representing the multiplication.</returns>
        public override Variant Mul(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return new VariantULong((ulong)(this.value * para.ULongValue));
                case 8:
                    return new VariantFloat(this.FloatValue * para.FloatValue);
                case 3:
                    return new VariantDouble(this.DoubleValue * para.DoubleValue);
                case 7:
                    return new VariantDecimal(this.DecimalValue * para.DecimalValue);
                default:
                    return base.Mul(para);
            }
        }

        /// <summary>
        /// Divides this value by the specified value.
        /// If the parameter is zero, a zero instance of this class is returned.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the parameter to divide.</param>
        /// <returns>A <see cref="Variant"/> representing the division.</returns>
        public override Variant Div(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    // Division by zero yields a zero VariantULong for every operand type, never an
                    // exception or infinity.
                    if (para.ULongValue == 0) return new VariantULong();
                    else return new VariantULong((ulong)(this.value / para.ULongValue));
                case 8:
                    if (para.FloatValue == 0) return new VariantULong();
                    else return new VariantFloat(this.FloatValue / para.FloatValue);
                case 3:
                    if (para.DoubleValue == 0) return new VariantULong();
                    else return new VariantDouble(this.DoubleValue / para.DoubleValue);
                case 7:
                    if (para.DecimalValue == 0) return new VariantULong();
                    else return new VariantDecimal(this.DecimalValue / para.DecimalValue);
                default:
                    return base.Div(para);
            }
        }

        /// <summary>
        /// Calculates this value modulo the specified parameter.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the parameter to calculate modulo from.</param>
        /// <returns>A <see cref="Variant"/> representing the modulo value.</returns>
        public override Variant Mod(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    // A zero divisor returns this value unchanged.
                    if (para.ULongValue == 0) return (Variant)this.value;
                    else return new VariantULong((ulong)(this.value % para.ULongValue));
                case 8:
                    if (para.FloatValue == 0) return (Variant)this.value;
                    else return new VariantFloat(this.FloatValue % para.FloatValue);
                case 3:
                    if (para.DoubleValue == 0) return (Variant)this.value;
                    else return new VariantDouble(this.DoubleValue % para.DoubleValue);
                case 7:
                    if (para.DecimalValue == 0) return (Variant)this.value;
                    else return new VariantDecimal(this.DecimalValue % para.DecimalValue);
                default:
                    return base.Mod(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is greater than the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is greater than the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool Greater(Variant para)
        {
            // Comparisons use the same type dispatch as the arithmetic, so mixed-type comparisons
            // are done in the wider type.
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return value > para.ULongValue;
                case 8:
                    return this.FloatValue > para.FloatValue;
                case 3:
                    return this.DoubleValue > para.DoubleValue;
                case 7:
                    return this.DecimalValue > para.DecimalValue;
                default:
                    return base.Greater(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is greater than or equal to the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is greater than or equal to the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool GreaterOrEqual(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return this.value >= para.ULongValue;
                case 8:
                    return this.FloatValue >= para.FloatValue;
                case 3:
                    return this.DoubleValue >= para.DoubleValue;
                case 7:
                    return this.DecimalValue >= para.DecimalValue;
                default:
                    return base.GreaterOrEqual(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is less than the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is less than the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool Less(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return this.value < para.ULongValue;
                case 8:
                    return this.FloatValue < para.FloatValue;
                case 3:
                    return this.DoubleValue < para.DoubleValue;
                case 7:
                    return this.DecimalValue < para.DecimalValue;
                default:
                    return base.Less(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is less than or equal to the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is less than or equal to the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool LessOrEqual(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return this.value <= para.ULongValue;
                case 8:
                    return this.FloatValue <= para.FloatValue;
                case 3:
                    return this.DoubleValue <= para.DoubleValue;
                case 7:
                    return this.DecimalValue <= para.DecimalValue;
                default:
                    return base.LessOrEqual(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is equal to the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is equal to the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool Equal(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return this.value == para.ULongValue;
                case 8:
                    return this.FloatValue == para.FloatValue;
                case 3:
                    return this.DoubleValue == para.DoubleValue;
                case 7:
                    return this.DecimalValue == para.DecimalValue;
                default:
                    return base.Equal(para);
            }
        }

        /// <summary>
        /// Gets whether the instance's value is not equal to the parameter's value.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the comparison parameter.</param>
        /// <returns>Returns <see langword="true"/> if this value is not equal to the parameter's value; otherwise <see langword="false"/>.</returns>
        public override bool NotEqual(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return !(this.value == para.ULongValue);
                case 8:
                    return !(this.FloatValue == para.FloatValue);
                case 3:
                    return !(this.DoubleValue == para.DoubleValue);
                case 7:
                    return this.DecimalValue != para.DecimalValue;
                default:
                    return base.NotEqual(para);
            }
        }

        /// <summary>
        /// Produces the bit complement or one's complement value of this value.
        /// </summary>
        /// <returns>A <see cref="Variant"/> representing the complement.</returns>
        public override Variant Complement()
        {
            // Flips all 64 bits: ~0 gives ulong.MaxValue.
            return new VariantULong(~this.value);
        }

        /// <summary>
        /// Computes the bitwise AND of this value and the parameter.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the other operand.</param>
        /// <returns>A <see cref="Variant"/> representing the result of the bitwise operation.</returns>
        public override Variant And(Variant para)
        {
            // Bitwise operations accept only integer operand IDs; other types are delegated to the
            // base class.
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return new VariantULong(this.value & para.ULongValue);
                default:
                    return base.And(para);
            }
        }

        /// <summary>
        /// Computes the bitwise OR of this value and the parameter.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the other operand.</param>
        /// <returns>A <see cref="Variant"/> representing the result of the bitwise operation.</returns>
        public override Variant Or(Variant para)
        {
            switch (para.TypeID)
            {
                case 1:
                case 6:
                case VariantULong.InnerTypeID:
                    return new VariantULong(this.value | para.ULongValue);
                default:
                    return base.Or(para);
            }
        }

        /// <summary>
        /// Computes the bitwise XOR of this value and the parameter.
        /// </summary>
        /// <param name="para"><see cref="Variant"/> which represents the other operand.</param>
        /// <returns>A <see cref="Variant"/> representing the result of the bitwise operation.</returns>
        public override Variant Xor(Variant para)
        {
            switch (para.TypeID)
            {
                case 6:
                case VariantULong.InnerTypeID:
                    return new VariantULong(this.value ^ para.ULongValue);
                default:
                    return base.Xor(para);
            }
        }

        /// <summary>
        /// Calculates the absolute value of this value.
        /// </summary>
        /// <returns>A <see cref="Variant"/> representing the absolute value.</returns>
        public override Variant Abs()
        {
            // An unsigned value is already its own absolute value.
            return (Variant)this.value;
        }

        /// <summary>
        /// Calculates this value shifted left by the parameter value.
        /// </summary>
        /// <param name="para">Number of bits.</param>
        /// <returns>A <see cref="Variant"/> representing the result of the shift.</returns>
        public override Variant ShiftLeft(int para)
        {
            // C# masks a ulong shift count to its low 6 bits, so shifting by 64 leaves the value
            // unchanged.
            return new VariantULong(this.value << para);
        }

        /// <summary>
        /// Calculates this value shifted right by the parameter value.
        /// </summary>
        /// <param name="para">Number of bits.</param>
        /// <returns>A <see cref="Variant"/> representing the result of the shift.</returns>
        public override Variant ShiftRight(int para)
        {
            return new VariantULong(this.value >> para);
        }

        /// <summary>
        /// Returns a string representation of the variant's value.
        /// The string representation is created with the use of the current culture 
        /// and its standard settings.
        /// </summary>
        /// <returns>A string that represents the variant's value.</returns>
        public override string ToString()
        {
            return this.value.ToString();
        }

        /// <summary>
        /// Returns a formatted string representation of the variant's value.
        /// </summary>
        /// <param name="format"><see cref="VariantFormat"/> used for formatting.</param>
        /// <returns>A formatted string that represents the variant's value.</returns>
        public override string ToString(VariantFormat format)
        {
            // A default provider ignores base, IP, precision and leading zero settings and uses
            // FormatString with the culture.
            if (format.UseDefaultProvider)
                return this.value.ToString(format.FormatString, format.CultureInfo);
            else if (format.IPAddress)
            {
                // Only the low 32 bits are formatted as an address; higher bits are dropped by the
                // cast.
                return VariantFormat.FormatIPAddress((uint)this.value, format);
            }
            else
            {
                string s;
                if (format.Unsigned)
                {
                    s = Convert.ToString(this.value, format.CultureInfo); 
                }
                else
                {
                    switch (format.NumBase)
                    {
                        case VariantFormat.NumberBase.Bin:
                        case VariantFormat.NumberBase.Oct:
                            // Convert.ToString has no ulong overload with a base, so the value
                            // goes through long; the bit pattern is kept, so values above
                            // long.MaxValue still print as their full 64 bits.
                            s = Convert.ToString((long)this.value, (int)format.NumBase); 
                            break;
                        case VariantFormat.NumberBase.Hex:
                            if (!format.LowerCase)
                                s = Convert.ToString((long)this.value, (int)format.NumBase).ToUpper(format.CultureInfo);
                            else
                                s = Convert.ToString((long)this.value, (int)format.NumBase);
                            break;
                        default:
                            s = this.value.ToString(); 
                            break;
                    }
                }
                // Padding is skipped when precision is -1 or leading zeros are off, and also when
                // the text is already at least Precision long; it is never truncated.
                if (format.Precision == -1 || !format.LeadingZeros)
                    return s;
                else
                {
                    StringBuilder sb = new StringBuilder(20);

                    int length = s.Length;
                    // Pads on the left, for example "1F" with precision 4 gives "001F".
                    for (int i = length; i < format.Precision; i++)
                        sb.Append('0');
                    sb.Append(s);
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Returns a regular expression for validating values of this type.
        /// </summary>
        /// <param name="format"><see cref="IFormatProvider"/> for getting the regular expression.</param>
        /// <returns>A <see cref="Regex"/> for validation.</returns>
        public override Regex GetInputValidator(IFormatProvider format)
        {
            // Stays -1 without a VariantFormat, which leads to an unbounded "*" quantifier below.
            int precision = -1;
            string pattern;
            VariantFormat fmt = (VariantFormat)format.GetFormat(typeof(VariantFormat));
            
            if (fmt != null)
            {
                if (fmt.IPAddress)
                {
                    pattern = ipInputPattern;
                }
                else
                {
                    if (fmt.Unsigned)
                    {
                        pattern = unsignedInputPattern;
                    }
                    else
                    {
                        switch (fmt.NumBase)
                        {
                            case VariantFormat.NumberBase.Bin: pattern = binInputPattern; break;
                            case VariantFormat.NumberBase.Oct: pattern = octInputPattern; break;
                            case VariantFormat.NumberBase.Hex: pattern = hexInputPattern; break;
                            default: pattern = unsignedInputPattern; break;
                        }
                    }
                }
                precision = fmt.Precision;
            }
            else
                pattern = unsignedInputPattern;

            StringBuilder sb = new StringBuilder(pattern);
            // A positive precision caps the digit count, for example hex with precision 4 gives
            // "^[0-9a-fA-F]{0,4}$"; zero or negative allows any length, and the IP pattern has no
            // placeholder so neither replacement changes it.
            if (precision > 0)
                sb.Replace("{precision}", precision.ToString());
            else
                sb.Replace("{0,{precision}}", "*");

            return new Regex(sb.ToString());
        }

        /// <summary>
        /// Called by base class for further serialization in derived classes.
        /// Override this method to do further and variant specific serialization.
        /// The default implementation is for serializing the actual value data.
        /// </summary>
        /// <param name="writer"><see cref="BinaryWriter"/> used for serialization.</param>
        protected override void SerializeData(BinaryWriter writer)
        {
            // Writes 8 bytes; DeserializeData must read the same width in the same order.
            writer.Write(this.value);
        }

        /// <summary>
        /// Called by base class for further deserialization in derived classes.
        /// Override this method to do further and variant specific deserialization.
        /// The default implementation is for deserializing into the actual value field.
        /// </summary>
        /// <param name="reader"><see cref="BinaryReader"/> used for deserialization.</param>
        protected override void DeserializeData(BinaryReader reader)
        {
            this.value = reader.ReadUInt64();
        }
    }
}
