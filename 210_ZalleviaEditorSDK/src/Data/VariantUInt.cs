namespace Zallevia.EditorSDK.Data
{
	#region Using
	using System;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	#endregion
	
	/// <summary>
	/// The VariantUInt class represents a value of the unsigned integer type.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The following arithmetic operations supports type:</para>
	/// <list type="bullet">
	/// <item><description><c>Abs</c> - returns the same value.</description></item>
	/// <item><description><c>Greater</c>, <c>GreaterOrEqual</c>,
	///   <c>Less</c>, <c>LessOrEqual</c>,<c>Equal</c>, <c>NotEqual</c> -
	///   comparison operations.</description></item>
	/// </list>
	/// </remarks>
	/// <example>This sample shows how to use the <b>VariantUInt</b> type.
	/// <code>
	///		public void CreateVariantTest() 
	///		{
	///			[...]
	///			VariantUInt int1 = new VariantUInt(5);
	///			VariantUInt int2 = new VariantUInt(10);
	///			uint timeMilis = (uint)((int1.Add(int2)).UIntValue);
	///     }
	/// </code>
	/// </example>
	/// <seealso cref="Variant">Variant Base Class</seealso>
	public sealed class VariantUInt : Variant, Variant.INumbaseSupport
	{
		#region private variables
		
		/// <summary>
		/// Each pattern has a {precision} placeholder; GetInputValidator either replaces it with a
		/// positive length or replaces the whole {0,{precision}} quantifier with *, so precision 4
		/// on the hex pattern allows up to four hex digits.
		/// </summary>
		private const string binInputPattern =		"^[01]{0,{precision}}$";
		private const string octInputPattern =		"^[0-7]{0,{precision}}$";
		private const string unsignedInputPattern =	"^[0-9]{0,{precision}}$";
		private const string hexInputPattern =		"^[0-9a-fA-F]{0,{precision}}$";
		/// <summary>
		/// Accepts a partly typed dotted address: up to three octets each followed by a dot, then
		/// an optional last octet, each octet 0 to 255, so "192.168." and an empty string both
		/// match.
		/// </summary>
		private const string ipInputPattern =		@"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?\.){0,3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)?$";

		private uint value;
		
		#endregion
		#region public constants

		/// <summary>
		/// Represents the type name of a VariantUInt.
		/// </summary>
		public const string InnerTypeName = "uint";
		
		/// <summary>
		/// Represents the type number of a VariantUint
		/// </summary>
		public const int InnerTypeID = 6;

		/// <summary>
		/// VariantUInt object with zero value.
		/// </summary>
		public static readonly VariantUInt Zero = new VariantUInt();

		#endregion

		#region Constructors & Destructor

		#region Default Ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="VariantUInt"/> object.
		/// </summary>
		public VariantUInt() {}

		#endregion

		#region Ctors with parameters

		/// <summary>
		/// Initializes a new object to the specified value.
		/// </summary>
		/// <param name="value">unsigned integer</param>
		public VariantUInt(uint value) 
		{
			this.value = value;
		}

		/// <summary>
		/// Initializes a new instance of the  <b>VariantUInt</b> object.
		/// </summary>
		/// <param name="value">value that contains unsigned integer or can 
		/// be converted to unsigned integer.</param>
		/// <exception cref="System.ArgumentException">value that cannot be 
		/// represented as a <b>VariantUInt</b> data type</exception>
		/// <exception cref="System.InvalidCastException">
		/// <para>
		/// value cannot be converted to the type of the current
		/// VariantUInt object.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// No conversion exists for value and <c>uint</c>
		/// </para></exception>
		/// <exception cref="System.FormatException">value is a
		/// <c>String</c> with the wrong format</exception>
		/// <exception cref="System.OverflowException"> value is a number that 
		/// is out of the range of <c>uint</c></exception>
		/// <exception cref="System.StackOverflowException"> value is an array, 
		/// or IList with nested arrays, or IDictionary with nested arrays and 
		/// the combination of elements causes the <see cref="Variant"/> to 
		/// be nested more than 64 times.
		/// </exception>
		public VariantUInt(object value) 
		{
			this.SetValue(value);
		}

		/// <summary>
		/// Initializes a new instance of the <b>VariantUInt</b> object.
		/// </summary>
		/// <param name="value">value that contains unsigned integer or 
		/// can be converted to unsigned integer.</param>
		/// <param name="format">An object that supplies culture-specific 
		/// formatting information.</param>
		/// <exception cref="System.ArgumentException">value that cannot be 
		/// represented as a <b>VariantUInt</b> data type</exception>
		/// <exception cref="System.InvalidCastException">
		/// <para>
		/// value cannot be converted to the type of the current
		/// VariantUInt object.
		/// </para><para>
		/// -or- 
		/// </para><para>
		/// No conversion exists for value and <c>uint</c></para></exception>
		/// <exception cref="System.FormatException">value is a <c>String</c>
		/// with the wrong format.</exception>
		/// <exception cref="System.OverflowException"> 
		/// value is a number that is out of the range of <c>uint</c>.
		/// </exception>
		/// <exception cref="System.StackOverflowException"> 
		/// value is an array, or IList with nested arrays, or IDictionary 
		/// with nested arrays and the combination of elements causes the 
		/// <see cref="Variant"/> to be nested more than 64 times.
		/// </exception>
		public VariantUInt(object value, IFormatProvider format) 
		{
			this.SetValue(value, format);
		}

		/// <summary>
		/// Initializes a new object to the specified value.
		/// </summary>
		/// <param name="value">A string that contains unsigned integer 
		/// representation.
		/// </param>
		/// <param name="fromBase">A number base of input string.</param>
		/// <exception cref="System.ArgumentException">
		/// <para>
		/// value that cannot be represented as a <b>VariantUInt</b> 
		/// data type
		/// </para><para>
		/// -or-
		/// </para><para>
		/// <br><paramref name="value"/> and <paramref name="fromBase"/> arguments.</br></para></exception>
		/// <exception cref="System.InvalidCastException">
		/// value cannot be converted to the type of the current
		/// VariantUInt object.</exception>
		/// <exception cref="System.FormatException">value is a
		/// <c>String</c> with the wrong format.</exception>
		/// <exception cref="System.OverflowException"> 
		/// value is a number that is out of the range of <c>uint</c>.
		/// </exception>
		/// <exception cref="System.StackOverflowException"> 
		/// value is an array, or IList with nested arrays, or IDictionary 
		/// with nested arrays and the combination of elements causes the 
		/// <see cref="Variant"/> to be nested more than 64 times.
		/// </exception>
		public VariantUInt(string value, int fromBase) 
		{
			this.SetValue(value, fromBase);
		}

		#endregion
		#endregion

		#region Variant Members

		#region TypeName Property

		/// <summary>
		/// Get the type name of the variable.
		/// </summary>
		/// <value><c>uint</c> value with type name.</value>
		public override String TypeName 
		{
			get 
			{
				return VariantUInt.InnerTypeName;
			}
		}

		#endregion

		#region TypeID Property

		/// <summary>
		/// Gets the type numberof the variable.
		/// </summary>
		/// <value>Numerical value specifying the type.</value>
		/// <seealso cref="InnerTypeID"/>
		public override int TypeID 
		{
			get 
			{
				return VariantUInt.InnerTypeID;
			}
		}

		#endregion
		#region internal functions

		internal override void Clear() 
		{
			this.value = 0;
		}
		#endregion

		#region Value Property

		/// <summary>
		/// Gets the current value.
		/// </summary>
		/// <value>
		/// The value of the current instance.
		/// </value>
		public override Object Value 
		{
			get { return value; }
		}

		#endregion

		#region IsUInt Property

		/// <summary>
		/// Gets the value true if the instance contains an unsigned	integer value.
		/// </summary>
		/// <value><c>true</c> if the instance contains an unsigned integer value.</value>
		public override bool IsUInt
		{
			get 
			{
				return true;
			}
		}

		#endregion

		#region SetValue Method

		/// <summary>
		/// Replaces of the data in the current instance.
		/// </summary>
		/// <param name="value">An object that the data will be replaced
		/// with.</param>
		/// <param name="format">An object that supplies culture-specific 
		/// formatting information.</param>
		/// <exception cref="System.ArgumentException">
		/// <para>
		/// The <paramref name="value">value</paramref> cannot be represented 
		/// as a variant data type.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// <paramref name="value">value</paramref> is a <c>String</c> with format that is not valid for 
		/// the variant's default format if the variant's default format is integer.
		/// </para></exception>
		/// <exception cref="System.InvalidCastException"> 
		/// <para>
		/// <paramref name="value">value</paramref> cannot be converted to the type of the current VariantUInt object.
		/// </para><para>
		/// -or- 
		/// </para><para>
		/// No conversion exists for value and <c>uint</c>.
		/// </para></exception>
		/// <exception cref="System.FormatException"> 
		/// <paramref name="value">value</paramref> is a <c>String</c> with the wrong format.</exception>
		/// <exception cref="System.OverflowException"> 
		/// <paramref name="value">value</paramref> represents a number that is out of the range of <c>uint</c>.
		/// </exception>
		/// <exception cref="System.StackOverflowException"> 
		/// <paramref name="value">value</paramref> is an Array, or IList with nested Arrays, 
		/// or IDictionary with nested Arrays and the combination of elements causes the 
		/// Variant to be nested more than 64 times.
		/// </exception>
		protected internal override void SetValue(Object value, IFormatProvider format) 
		{
			string str = value as string;
			// A null value or an empty string gives zero instead of a parse error, so an emptied
			// input field clears the value.
			if( value == null || ( str != null && str.Length == 0 ) ) 
			{
				this.value = 0;
				return;
			}


			if (str != null)
			{
				VariantFormat customFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
				// Custom format object. 
				if (customFormat != null)
				{
					if( customFormat.IPAddress )
					{
						// When the format marks an IP address, the text is parsed as a dotted
						// address into a single 32-bit number instead of as a plain integer.
						this.value = Variant.ParseIPAddress(str);
					}
					else if( customFormat.Unsigned )
					{
						this.value = uint.Parse(str, customFormat.CultureInfo);
					}
					else
					{
						// A lone negative sign, as left while typing, reads as zero instead of
						// failing the base conversion.
						if (str == customFormat.CultureInfo.NumberFormat.NegativeSign)
						{
							this.value = 0;
						}
						else
						{
							// NumBase is cast to the radix for Convert.ToUInt32, which takes only
							// 2, 8, 10 or 16; for base 16, "FF" gives 255.
							this.value = Convert.ToUInt32(str, (int)customFormat.NumBase);
						}
					}
					// Every custom-format branch returns here, so the general conversion below
					// runs only for non-strings or formats without a VariantFormat.
					return;
				}
				else
				{
					NumberFormatInfo numberFormat = (NumberFormatInfo)format.GetFormat(typeof(NumberFormatInfo));
					// Number format object. 
					if (numberFormat != null)
					{
						// Without a VariantFormat, a lone negative sign from the NumberFormatInfo
						// also becomes zero; other strings fall through to Convert.
						if (str == numberFormat.NegativeSign)
						{
							this.value = 0;
							return;
						}
						
					}
				}
					
			}
			// The general conversion throws for negative numbers or values above uint.MaxValue.
			this.value = Convert.ToUInt32(value, format);
		}

		/// <summary>
		/// Replaces of the data in the current instance.
		/// </summary>
		/// <param name="value">A string that contains unsigned integer 
		/// representation.</param>
		/// <param name="fromBase">The base of the number in value.</param>
		/// <exception cref="System.ArgumentException">
		/// <para>
		/// The <paramref name="value">value</paramref> cannot be represented 
		/// as avariant data type.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// <paramref name="fromBase">fromBase</paramref> is not 2, 8, 10, or 16.
		/// </para></exception>
		/// <exception cref="System.InvalidCastException">
		/// <paramref name="value">value</paramref> cannot be converted to the 
		/// type of the current VariantUInt object and <c>uint</c>.
		/// </exception>
		/// <exception cref="System.FormatException">
		/// <paramref name="value">value</paramref> is a <c>String</c> with the wrong format.</exception>
		/// <exception cref="System.OverflowException"> 
		/// <paramref name="value">value</paramref> is a number that is out of the range of <c>uint</c>.</exception>
		/// <exception cref="System.StackOverflowException"> 
		/// <paramref name="value">value</paramref> is an Array, or IList with nested Arrays, 
		/// or IDictionary with nested Arrays and the combination of elements causes the 
		/// Variant to be nested more than 64 times.
		/// </exception>
		internal void SetValue(string value, int fromBase) 
		{
			if( value == null || value.Length == 0 )
				this.value = 0;
			else
				this.value = Convert.ToUInt32(value, fromBase);
		}
		#endregion

		#region INumbaseSupport Members

		void Variant.INumbaseSupport.SetValue(string value, int numBase)
		{
			if( value == null || value.Length == 0 )
				this.value = 0;
			else
				this.value = Convert.ToUInt32(value, numBase);
		}

		void Variant.INumbaseSupport.SetValueWithPrefix(string value)
		{
			// The prefix is matched case-sensitively and only at the start; "0xFF" gives 255,
			// "0b101" gives 5, and a string with no prefix is read as decimal in the invariant
			// culture.
			if( value.IndexOf("0b") == 0 ) 
				this.SetValue(value.Substring(2, value.Length-2), 2);
			else if (value.IndexOf("0o") == 0) 
				this.SetValue(value.Substring(2, value.Length-2), 8);
			else if (value.IndexOf("0x") == 0) 
				this.SetValue(value.Substring(2, value.Length-2), 16);
			else
				this.SetValue(value, CultureInfo.InvariantCulture);
		}

		string Variant.INumbaseSupport.GetValue(int numBase)
		{
			return Convert.ToString(this.value, numBase);
		}

		string Variant.INumbaseSupport.GetValueWithPrefix(int numBase)
		{
			// Bases 2, 8 and 16 get the same prefixes SetValueWithPrefix reads, so the text
			// round-trips; any other base gives plain decimal with no prefix.
			switch( numBase )
			{
				case 2:
					return "0b" + Convert.ToString(this.value, numBase);
				case 8:
					return "0o" + Convert.ToString(this.value, numBase);
				case 16:
					return "0x" + Convert.ToString(this.value, numBase);
			}
			return this.value.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region BoolValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>bool</b> value.
		/// </summary>
		/// <value><b>true</b> if value is nonzero; <b>false</b> if value is zero.</value>
		public override bool BoolValue 
		{
			get 
			{
				return Convert.ToBoolean(this.value);
			}
		}

		#endregion

		#region IntValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>int</b> value.
		/// </summary>
		/// <value>The converted value</value>
		public override int IntValue 
		{
			get 
			{
				// The cast is unchecked by default, so values above int.MaxValue come out
				// negative; 4294967295 gives -1.
				return (int)this.value;
			}
		}

		#endregion

		#region UIntValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>uint</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override uint UIntValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion

		#region LongValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>long</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override long LongValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion

		#region DoubleValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>double</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override double DoubleValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion

		#region FloatValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>float</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override float FloatValue 
		{
			get 
			{
				return (float)this.value;
			}
		}

		#endregion

		#region ULongValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>ulong</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override ulong ULongValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion

		#region DecimalValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>decimal</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override decimal DecimalValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion

		#region StringValue Property

		/// <summary>
		/// Converts the value of the current instance to a  equivalent <b>string</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public override string StringValue 
		{
			get 
			{
				return this.value.ToString( CultureInfo.CurrentCulture );
			}
		}

		#endregion

		#region BinStringValue Property
		
		/// <summary>
		/// Converts the value of the current instance to a binary <b>string</b> value.
		/// </summary>
		/// <value>The value in binary <b>string</b> type.</value>
		public string BinStringValue
		{
			get 
			{
				return Convert.ToString(this.value, 2);
			}
		}

		#endregion

		#region OctStringValue Property
		
		/// <summary>
		/// Converts the value of the current instance to an oct <b>string</b> value.
		/// </summary>
		/// <value>The value in oct <b>string</b> type.</value>
		public string OctStringValue
		{
			get 
			{
				return Convert.ToString(this.value, 8);
			}
		}

		#endregion
		
		#region DecStringValue Property
		
		/// <summary>
		/// Converts the value of the current instance to a decimal <b>string</b> value.
		/// </summary>
		/// <value>The value in decimal <b>string</b> type.</value>
		public string DecStringValue
		{
			get 
			{
				return Convert.ToString(this.value, 10);
			}
		}

		#endregion
		
		#region HexStringValue Property
		
		/// <summary>
		/// Converts the value of the current instance to a hexadecimal <b>string</b> value.
		/// </summary>
		/// <value>The converted value.</value>
		public string HexStringValue
		{
			get 
			{
				// Hex text is shown in upper case, 255 giving "FF", while INumbaseSupport.GetValue
				// returns lower case.
				return Convert.ToString(this.value, 16).ToUpper( CultureInfo.CurrentCulture );
			}
		}

		#endregion

		#region Arithmetic & Relational Operations

		#region Inc Method

		/// <summary>
		/// Increases value of the current instance using the plus operator.
		/// </summary>
		/// <returns>A new Variant clone of the current instance with incremented value.</returns>
		/// <seealso cref="Dec"/>
		public override Variant Inc() 
		{ 
			// uint arithmetic is unchecked by default, so Inc of 4294967295 wraps to 0 and Dec of
			// 0 wraps to 4294967295.
			return new VariantUInt(this.value + 1);
		}

		#endregion
		
		#region Dec Method
		
		/// <summary>
		/// Decreases value of the current instance using the minus operator.
		/// </summary>
		/// <returns>A new Variant clone of the current instance with decremented value.</returns>
		/// <seealso cref="Inc"/>
		public override Variant Dec() 
		{ 
			return new VariantUInt(this.value - 1);
		}
		
		#endregion

		#region Add Method

		/// <summary>
		/// Adds the value of a specified variant to the current value.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns>A new variant clone of the current instance and 
		/// <paramref name="para"/> data.</returns>
		public override Variant Add(Variant para)
		{
			// The result type follows para: uint with uint stays uint and wraps, int or long widen
			// to long so a negative operand keeps its sign, and floating or decimal operands give
			// that type.
			switch( para.TypeID )
			{
				case VariantUInt.InnerTypeID:
				{
					return new VariantUInt(this.value + para.UIntValue);
				}

				case VariantULong.InnerTypeID:
				{
					return new VariantULong(this.ULongValue + para.ULongValue);
				}

				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
				{
					return new VariantLong(this.LongValue + para.LongValue);
				}

				case VariantFloat.InnerTypeID:
				{
					return new VariantFloat(this.FloatValue + para.FloatValue);
				}
				
				case VariantDouble.InnerTypeID:
				{
					return new VariantDouble(this.DoubleValue + para.DoubleValue);
				}

				case VariantDecimal.InnerTypeID:
				{
					return new VariantDecimal(this.DecimalValue + para.DecimalValue);
				}
			}

			return base.Add( para );
		}

		#endregion
		
		#region Sub Method
		
		/// <summary>
		/// Substracts value of a specified variant from the current value.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns>A new variant clone of <paramref name="para"/> data subtracted from
		/// the current instance.</returns>
		public override Variant Sub(Variant para)
		{
			switch( para.TypeID )
			{
				case VariantUInt.InnerTypeID:
				{
					// Unchecked uint subtraction wraps, so 3 minus 5 gives 4294967294; an int
					// operand takes the long branch below and gives -2.
					return new VariantUInt( this.value - para.UIntValue );
				}

				case VariantULong.InnerTypeID:
				{
					return new VariantULong( this.ULongValue - para.ULongValue );
				}

				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
				{
					return new VariantLong( this.LongValue - para.LongValue );
				}

				case VariantFloat.InnerTypeID:
				{
					return new VariantFloat( this.FloatValue - para.FloatValue );
				}
				
				case VariantDouble.InnerTypeID:
				{
					return new VariantDouble( this.DoubleValue - para.DoubleValue );
				}

				case VariantDecimal.InnerTypeID:
				{
					return new VariantDecimal( this.DecimalValue - para.DecimalValue );
				}
			}

			return base.Sub( para );
		}
		
		#endregion

		#region Mul Method

		/// <summary>
		/// Multiplies the current value by the specified value.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns>A new variant clone with product of <paramref name="para"/> data and
		/// the current instance.
		/// </returns>
		public override Variant Mul(Variant para)
		{
			switch( para.TypeID )
			{
				case VariantUInt.InnerTypeID:
				{
					return new VariantUInt( this.value * para.UIntValue );
				}

				case VariantULong.InnerTypeID:
				{
					return new VariantULong( this.ULongValue * para.ULongValue );
				}

				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
				{
					return new VariantLong( this.LongValue * para.LongValue );
				}

				case VariantFloat.InnerTypeID:
				{
					return new VariantFloat( this.FloatValue * para.FloatValue );
				}
				
				case VariantDouble.InnerTypeID:
				{
					return new VariantDouble( this.DoubleValue * para.DoubleValue );
				}

				case VariantDecimal.InnerTypeID:
				{
					return new VariantDecimal( this.DecimalValue * para.DecimalValue );
				}
			}

			return base.Mul( para );
		}

		#endregion

		#region Div Method
		
		/// <summary>
		/// Divides the current value by the specified value.
		/// </summary>
		/// <param name="para">A second variant data. This can not be zero.</param>
		/// <returns>A new variant clone of zero if <paramref name="para"/> is zero
		/// and of the division result otherwise.
		/// </returns>
		public override Variant Div(Variant para)
		{
			switch( para.TypeID )
			{
				case VariantUInt.InnerTypeID:
					// A zero divisor returns a zero VariantUInt instead of throwing, whatever type
					// para has.
					if( para.IntValue == 0 )
						return new VariantUInt();

					return new VariantUInt( this.value / (uint)para.IntValue );

				case VariantULong.InnerTypeID:
					if( para.IntValue == 0 )
						return new VariantUInt();

					return new VariantULong( this.ULongValue / para.ULongValue );

				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
					if( para.LongValue == 0 )
						return new VariantUInt();

					return new VariantLong( this.LongValue / para.LongValue );

				case VariantFloat.InnerTypeID:
					if( para.FloatValue == 0 )
						return new VariantUInt();
										
					return new VariantFloat( this.FloatValue / para.FloatValue );
				
				case VariantDouble.InnerTypeID:
					if( para.DoubleValue == 0 )
						return new VariantUInt();
										
					return new VariantDouble( this.DoubleValue / para.DoubleValue );

				case VariantDecimal.InnerTypeID:
				{
					if( para.DecimalValue == Decimal.Zero )
						return new VariantUInt();

					return new VariantDecimal( this.DecimalValue / para.DecimalValue );
				}
			}

			return base.Div( para );
		}

		#endregion

		#region Mod Method
		
		/// <summary>
		/// Returns the remainder resulting from the division of the current
		/// instance by a specified variant data.
		/// </summary>
		/// <param name="para">A second variant data. This can not be zero.</param>
		/// <returns>A variant number equal to the remainder resulting from dividing 
		/// the current instance by <paramref name="para"/> data. When  <paramref name="para"/>
		/// is zero returns the current value.</returns>
		public override Variant Mod(Variant para)
		{
			switch( para.TypeID )
			{
				case VariantUInt.InnerTypeID:
					// A zero divisor returns the current value unchanged; (Variant)this.value
					// relies on a conversion from uint to Variant.
					if( para.IntValue == 0 )
						return (Variant)this.value;

					return new VariantUInt( this.value % para.UIntValue );

				case VariantULong.InnerTypeID:
					if( para.IntValue == 0 )
						return (Variant)this.value;

					return new VariantULong( this.ULongValue % para.ULongValue );

				case VariantInt.InnerTypeID:
				case VariantLong.InnerTypeID:
					if( para.LongValue == 0 )
						return (Variant)this.value;

					return new VariantLong( this.LongValue % para.LongValue );

				case VariantFloat.InnerTypeID:
					if( para.FloatValue == 0 )
						return (Variant)this.value;
										
					return new VariantFloat( this.FloatValue % para.FloatValue );
				
				case VariantDouble.InnerTypeID:
					if( para.DoubleValue == 0 )
						return (Variant)this.value;
										
					return new VariantDouble( this.DoubleValue % para.DoubleValue );

				case VariantDecimal.InnerTypeID:
				{
					if( para.DecimalValue == Decimal.Zero )
						return (Variant)this.value;

					return new VariantDecimal( this.DecimalValue % para.DecimalValue );
				}
			}

			return base.Mod( para );
		}

		#endregion

		#region Greater Method

		/// <summary>
		/// Determines the relationship between the current value and the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is greater than <paramref name="para"/> value,
		/// otherwise <b>False</b>.
		/// </returns>
		public override bool Greater(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					// An int operand is compared after widening this value to long, so 4294967295
					// is greater than -1 instead of being reinterpreted.
					return this.value > para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue > para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) > para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue > para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue > para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue> para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue > para.DecimalValue;

			}

			return base.Greater (para);
		}

		#endregion
		
		#region GreaterOrEqual Method

		/// <summary>
		/// Determines the relationship between the current value and the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is greater than or equal to 
		/// <paramref name="para"/> value, otherwise <b>False</b>.
		/// </returns>
		public override bool GreaterOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					return value >= para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue >= para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) >= para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue >= para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue >= para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue >= para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue >= para.DecimalValue;

			}

			return base.GreaterOrEqual (para);
		}

		#endregion
		
		#region Less Method

		/// <summary>
		/// Determines the relationship between the current value and the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is less than <paramref name="para"/> value,
		/// otherwise <b>False</b>.
		/// </returns>
		public override bool Less(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					return value < para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue < para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) < para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue < para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue < para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue < para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue < para.DecimalValue;

			}

			return base.Less (para);
		}

		#endregion
		
		#region LessOrEqual Method

		/// <summary>
		/// Determines the relationship between the current value and the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is less than or equal to 
		/// <paramref name="para"/> value, otherwise <b>False</b>.
		/// </returns>
		public override bool LessOrEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					return value <= para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue <= para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) <= para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue <= para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue <= para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue <= para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue <= para.DecimalValue;

			}

			return base.LessOrEqual (para);
		}

		#endregion
		
		#region Equal Method

		/// <summary>
		/// Determines whether the current value is equal to the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is equal to <paramref name="para"/>,
		/// otherwise <b>False</b>.
		/// </returns>
		public override bool Equal(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					return value == para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue == para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) == para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue == para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue == para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue == para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue == para.DecimalValue;

			}

			return base.Equal (para);
		}

		#endregion
		
		#region NotEqual Method

		/// <summary>
		/// Determines whether the current value is not equal
		/// to the specified argument.
		/// </summary>
		/// <param name="para">A second variant data.</param>
		/// <returns><b>True</b> if the current instance is not equal to 
		/// <paramref name="para"/>, otherwise <b>False</b>.
		/// </returns>
		public override bool NotEqual(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantUInt.InnerTypeID:
					return value != para.UIntValue;

				case VariantULong.InnerTypeID:
					return ULongValue != para.ULongValue;

				case VariantInt.InnerTypeID:
					return ((long)value) != para.IntValue;

				case VariantLong.InnerTypeID:
					return LongValue != para.LongValue;

				case VariantFloat.InnerTypeID:
					return FloatValue != para.FloatValue;

				case VariantDouble.InnerTypeID:
					return DoubleValue != para.DoubleValue;

				case VariantDecimal.InnerTypeID:
					return DecimalValue != para.DecimalValue;

			}

			return base.NotEqual (para);
		}

		#endregion

		#region Neg Method

		/// <summary>
		/// Returns an additive inverse of the current value.
		/// </summary>
		/// <returns>A new variant clone of the sum of zero
		/// value and the current negated.
		/// </returns>
		/// <remarks>
		/// Not supported for <b>VariantUInt</b> data type.
		/// </remarks>
		public override Variant Neg()
		{
			// The negation is done in long and the result is passed as an object to the converting
			// constructor, so any nonzero value gives a negative number there.
			return new VariantUInt( -((long)value));
		}

		#endregion

		#region Abs Method

		/// <summary>
		/// Returns an absolute value of the current value.
		/// </summary>
		/// <returns>A new variant clone of the current.</returns>
		public override Variant Abs()
		{
			return (Variant)value;
		}

		#endregion
		#region Complement Method
		
		/// <summary>
		/// Returns a bit complement of the current instance.
		/// </summary>
		/// <returns>A new variant clone of the current instance 
		/// with reversed bits.</returns>
		public override Variant Complement()
		{
			return new VariantUInt( ~ this.value );
		}
		#endregion
		
		#region And Method
		/// <summary>
		/// Performs logical AND operation on specified value and the current value.
		/// </summary>
		/// <param name="para">An integer value to AND this variant with.</param>
		/// <returns>A new variant clone which contains value that is the result of the AND operation.</returns>
		public override Variant And(Variant para)
		{
			switch (para.TypeID)
			{
				// An int operand falls through to the uint case, so its bits are taken through
				// para.UIntValue and the result stays uint.
				case VariantInt.InnerTypeID:

				case VariantUInt.InnerTypeID:
					return new VariantUInt(this.value & para.UIntValue);

				case VariantULong.InnerTypeID:
					return new VariantULong(this.ULongValue & para.ULongValue);

				case VariantLong.InnerTypeID:
					return new VariantLong(this.LongValue & para.LongValue);
			}

			return base.And(para);

		}
		#endregion
		#region Or Method
		/// <summary>
		/// Performs logical OR operation on specified unsigned integer and the current unsigned integer.
		/// </summary>
		/// <param name="para">An unsigned integer value to OR this variant with.</param>
		/// <returns>A new variant clone which contains unsigned integer value that is the result of the OR operation.</returns>
		public override Variant Or(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:

				case VariantUInt.InnerTypeID:
					return new VariantUInt(this.value | para.UIntValue);

				case VariantULong.InnerTypeID:
					return new VariantULong(this.ULongValue | para.ULongValue);

				case VariantLong.InnerTypeID:
					return new VariantLong(this.LongValue | para.LongValue);

			}

			return base.Or(para);
		}
		#endregion
		#region Xor Method
		/// <summary>
		/// Performs logical XOR operation on specified unsigned integer and the current unsigned integer.
		/// </summary>
		/// <param name="para">An unsigned integer value to XOR this variant with.</param>
		/// <returns>A new variant clone which contains unsigned integer value that is the result of the XOR operation.</returns>
		public override Variant Xor(Variant para)
		{
			switch (para.TypeID)
			{
				case VariantInt.InnerTypeID:

				case VariantUInt.InnerTypeID:
					return new VariantUInt(this.value ^ para.UIntValue);

				case VariantULong.InnerTypeID:
					return new VariantULong(this.ULongValue ^ para.ULongValue);

				case VariantLong.InnerTypeID:
					return new VariantLong(this.LongValue ^ para.LongValue);

			}

			return base.Xor(para);
		}
		#endregion

		#region ShiftLeft Method
		/// <summary>
		/// Performs logical ShiftLeft bit operation on specified unsigned integer.
		/// </summary>
		/// <param name="para">The number of bits to shift the current unsigned integer by.</param>
		/// <returns>Returns a new unsigned variant with the value of the current instance multiplied by
		/// 2 raised to the power represented by <paramref name="para"/>.
		/// </returns>
		public override Variant ShiftLeft(int para)
		{
			// C# masks a uint shift count to its low five bits, so shifting by 32 leaves the value
			// unchanged and shifting by 33 acts as shifting by 1.
			return new VariantUInt(this.value << para);
		}
		#endregion

		#region ShiftRight Method
		/// <summary>
		/// Performs logical ShiftRight bit operation on specified unsigned integer.
		/// </summary>
		/// <param name="para">The number of bits to shift the current unsigned integer by.</param>
		/// <returns>Returns a new unsigned variant with the value of the current instance divided by
		/// 2 raised to the power represented by <paramref name="para"/>.</returns>
		public override Variant ShiftRight(int para)
		{
			return new VariantUInt(this.value >> para);
		}
		#endregion
		
		#region ToString Method

		/// <summary>
		/// Converts the value of the current instance into its equivalent string representation.
		/// </summary>
		/// <returns>string representation of the current instance</returns>
		public override string ToString()
		{ 
			return value.ToString();
		}

		#endregion

		#region ToString( format ) Method

		/// <summary>
		/// Converts the value of the current instance into a string value according to the specified format.
		/// </summary>
		/// <param name="format">format description</param>
		/// <returns>string value</returns>
		public override string ToString(VariantFormat format)
		{
			// UseDefaultProvider takes precedence over IPAddress, Unsigned and NumBase, passing
			// FormatString straight to uint.ToString.
			if (format.UseDefaultProvider) 
				return value.ToString(format.FormatString, format.CultureInfo);
			else if( format.IPAddress )
				return VariantFormat.FormatIPAddress(value, format);
			else
			{
				string returnValue;
				if( format.Unsigned )
					returnValue = Convert.ToString(value, format.CultureInfo);
				else
				{
					switch (format.NumBase)
					{
						case VariantFormat.NumberBase.Bin:
						case VariantFormat.NumberBase.Oct:
							returnValue = Convert.ToString(this.value, (int)format.NumBase);
							break;
						case VariantFormat.NumberBase.Hex:
							if (!format.LowerCase)
								returnValue = Convert.ToString(this.value, 16).ToUpper(format.CultureInfo);
							else
								returnValue = Convert.ToString(this.value, 16);
							break;
						default:
							returnValue = this.value.ToString();
							break;
					}
					// A uint is never below zero, so this early return is never taken and padding
					// still applies to every base.
					if (value < 0)
					{
						return returnValue;
					}
				}
				// Zero padding needs LeadingZeros and a set precision; 255 in hex with precision 4
				// gives "00FF", and text already at or beyond the precision is kept whole.
				if (!format.LeadingZeros || format.Precision == -1)
				{
					return returnValue;
				}
				StringBuilder sb = new StringBuilder(20);
				int length = returnValue.Length;
				for(int i = length; i < format.Precision; i++)
					sb.Append('0');
				sb.Append(returnValue);
				return sb.ToString();
			}
		}

		#endregion

		#region GetInputValidator Method

		public override Regex GetInputValidator(IFormatProvider format)
		{
			int precision = -1;
			string pattern;
			VariantFormat customFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
			if (customFormat != null)
			{
				if( customFormat.IPAddress )
					pattern = ipInputPattern; 
				else if( customFormat.Unsigned )
					pattern = unsignedInputPattern;
				else
				{
					switch (customFormat.NumBase)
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
							pattern = unsignedInputPattern;
							break;
					}
				}
				precision = customFormat.Precision;
			}
			else
				pattern = unsignedInputPattern;

			StringBuilder sb = new StringBuilder(pattern);
			if (precision > 0)
				sb.Replace("{precision}", precision.ToString());
			else
				sb.Replace("{0,{precision}}", "*");
			return new Regex(sb.ToString());
		}

		#endregion
		#endregion
		#endregion

		#region protected methods

		#region SerializeData Method
		protected override void SerializeData(BinaryWriter writer)
		{
			// The value is written as four little-endian bytes, which ReadUInt32 in
			// DeserializeData reads back in the same order.
			writer.Write(this.value);
		}

		#endregion

		#region DeserializeData Method
		protected override void DeserializeData(BinaryReader reader)
		{
			this.value = reader.ReadUInt32();
		}
		#endregion

		#endregion
	}
}
