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
	/// The VariantString class represents a values of the string type.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The following arithmetic operations supports type:
	/// </para><list type="bullet">
	/// <item><description><c>Add</c> - concatenates two strings.</description></item>
	/// <item><description><c>Greater</c>, <c>GreaterOrEqual</c>,
	///   <c>Less</c>, <c>LessOrEqual</c>,<c>Equal</c>, <c>NotEqual</c> -
	///   comparison operations.</description></item>
	/// </list>
	/// </remarks>
	/// <example>This sample shows how to use the <b>VariantString</b> type.
	/// <code>
	///		public void CreateVariantTest() 
	///		{
	///			[...]
	///			VariantString string1 = new VariantString(&quot;s&quot;);
	///			VariantString string2 = new VariantString(&quot;ys&quot;);
	///			string mergedString = ( string1.Add(string2) ).StringValue;
	///     }
	///     </code>
	/// </example>
	/// <seealso cref="Variant">Variant Base Class</seealso>
	/// <seealso cref="VariantChar">VariantChar Data Type</seealso>
	public sealed class VariantString : Variant
	{
		#region private variables

		/// <summary>
		/// The {precision} placeholder is replaced with a positive number before the pattern is
		/// compiled; for precision 5 the pattern becomes ^.{0,5}$, which accepts up to five
		/// characters, including an empty string.
		/// </summary>
		private const string inputPattern = "^.{0,{precision}}$";
		private string value;
		
		#endregion

		#region public constants

		/// <summary>
		/// Represents the type name of a string variable.
		/// </summary>
		public const string InnerTypeName = "string";

		/// <summary>
		/// Represents the type number of a VariantString.
		/// </summary>
		public const int InnerTypeID = 4;

		#endregion

		#region constructors & destructor

		#region Default Ctor

		/// <summary>
		/// Initializes a new instance of the <b>VariantString</b> object.
		/// </summary>
		public VariantString() 
		{
			// The default instance holds an empty string rather than null, so StringValue, Add and
			// the comparisons start from a non-null value.
			value = String.Empty;
		}

		#endregion

		#region Ctors with parameters

		/// <summary>
		/// Initializes a new instance of the <b>VariantString</b> object.
		/// </summary>
		/// <param name="value">The new string value.</param>
		public VariantString(string value) 
		{
			// The string is stored as given, so a null argument here leaves the value null, unlike
			// SetValue, which maps null to an empty string.
			this.value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <b>VariantString</b> object.
		/// </summary>
		/// <param name="value">The new string value.</param>
		public VariantString(object value) 
		{
			this.SetValue(value);
		}

		/// <summary>
		/// Initializes a new instance of the <b>VariantString</b> object.
		/// </summary>
		/// <param name="value">The new string value.</param>
		/// <param name="format">An object that supplies culture-specific 
		/// formatting information.</param>
		public VariantString(object value, IFormatProvider format) 
		{
			this.SetValue(value, format);
		}

		#endregion
		#endregion

		#region Variant members

		#region TypeName Property

		/// <summary>
		/// Get the type name of this data variable.
		/// </summary>
		/// <value><c>string</c> value with type name.</value>
		public override String TypeName
		{			
			get 
			{
				return VariantString.InnerTypeName;
			}
		}

		#endregion

		#region TypeID Property

		/// <summary>
		/// Get the type number of the variable.
		/// </summary>
		/// <value>Numerical value specifying the type</value>
		/// <seealso cref="InnerTypeID"/>
		public override int TypeID
		{			
			get 
			{
				return VariantString.InnerTypeID;
			}
		}

		#endregion

		#region IsString Property

		/// <summary>
		/// Get the value <b>true</b> if the instance contains an string value.
		/// </summary>
		/// <value><b>True</b> if the instance contains an string value.</value>
		public override bool IsString
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region Value Property

		/// <summary>
		/// Get the current value.
		/// </summary>
		/// <value>
		/// The value of the current instance.
		/// </value>
		public override Object Value 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion
		#region internal functions

		internal override void Clear() 
		{
			this.value = String.Empty;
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
		/// value is a <b>String</b> with format that is not valid for 
		/// the variant's default format if the variant's default format is integer.
		/// </para></exception>
		/// <exception cref="System.InvalidCastException"> 
		/// <para>
		/// value cannot be converted to the type of the current VariantString object.
		/// </para><para>
		/// -or- 
		/// </para><para>
		/// No conversion exists for value and VariantString.InnerTypeName.
		/// </para></exception>
		/// <exception cref="System.FormatException"> 
		/// value is a String with the wrong format.
		/// </exception>
		/// <exception cref="System.OverflowException"> 
		/// value represents a number that is out of the range of VariantString.InnerTypeName.
		/// </exception>
		/// <exception cref="System.StackOverflowException"> 
		/// value is an Array, or IList with nested Arrays, or IDictionary with nested Arrays 
		/// and the combination of elements causes the Variant to be nested more than 64 times.
		/// </exception>
		protected internal override void SetValue(Object value, IFormatProvider format) 
		{
			// A null input becomes an empty string so the stored value is never null after
			// SetValue.
			if(value == null) 
			{
				this.value = String.Empty;
			}
			else 
			{
				// A string is stored as is; any other object is formatted with the supplied
				// provider, so the same number can give different text under different cultures.
				string str = value as string;
				if (str != null)
					this.value = str;
				else
					this.value = Convert.ToString(value, format);
			}
		}

		#endregion


		#region BoolValue Property

		/// <summary>
		/// Get the value of the current instance in <b>bool</b> type.
		/// </summary>
		/// <value>The value in <b>bool</b> type of the current instance.</value>
		public override bool BoolValue 
		{
			get 
			{
				// Only text equal to True or False, ignoring case, converts; any other text,
				// including an empty string, makes the conversion throw.
				return Convert.ToBoolean(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region IntValue Property

		/// <summary>
		/// Get the value of the current instance in <b>int</b> type.
		/// </summary>
		/// <value>The value in <b>int</b> type of the current instance.</value>
		public override int IntValue 
		{
			get 
			{
				// An empty string or text that is not a number in the current culture throws here
				// rather than giving zero.
				return Convert.ToInt32(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region UIntValue Property

		/// <summary>
		/// Get the value of the current instance in <b>uint</b> type.
		/// </summary>
		/// <value>The value in <b>uint</b> type of the current instance.</value>
		public override uint UIntValue 
		{
			get 
			{
				return Convert.ToUInt32(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region LongValue Property

		/// <summary>
		/// Get the value of the current instance in <b>long</b> type.
		/// </summary>
		/// <value>The value in <b>long</b> type of the current instance.</value>
		public override long LongValue 
		{
			get 
			{
				return Convert.ToInt64(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region ULongValue Property

		/// <summary>
		/// Get the value of the current instance in <b>ulong</b> type.
		/// </summary>
		/// <value>The value in <b>ulong</b> type of the current instance.</value>
		public override ulong ULongValue 
		{
			get 
			{
				return Convert.ToUInt64(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region DoubleValue Property

		/// <summary>
		/// Get the value of the current instance in <b>double</b> type.
		/// </summary>
		/// <value>The value in <b>double</b> type of the current instance.</value>
		public override double DoubleValue 
		{
			get 
			{
				return Convert.ToDouble(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region FloatValue Property

		/// <summary>
		/// Get the value of the current instance in <b>float</b> type.
		/// </summary>
		/// <value>The value in <b>float</b> type of the current instance.</value>
		public override float FloatValue 
		{
			get 
			{
				return Convert.ToSingle(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region DecimalValue Property

		/// <summary>
		/// Get the value of the current instance in <b>decimal</b> type.
		/// </summary>
		/// <value>The value in <b>decimal</b> type of the current instance.</value>
		public override decimal DecimalValue 
		{
			get 
			{
				return Convert.ToDecimal(this.value, CultureInfo.CurrentCulture);
			}
		}

		#endregion

		#region StringValue Property
		
		/// <summary>
		/// Get the value of the current instance in <b>string</b> type.
		/// </summary>
		/// <value>The value in <b>string</b> type of the current instance.</value>
		public override string StringValue 
		{
			get 
			{
				return this.value;
			}
		}

		#endregion
		#region Arithmetic & Relational operations

		#region Add Method

		/// <summary>
		/// Represents the sum of the current instance and the object
		/// in the specified object.
		/// </summary>
		/// <param name="para">An object to add.</param>
		/// <returns>A <b>VariantString</b> object whose value is the 
		/// sum of the current instance and <paramref name="para"/>.
		/// </returns>
		/// <exception cref="System.InvalidOperationException">
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </exception>
		/// <seealso cref="Sub"/>
		/// <seealso cref="Neg"/>
		public override Variant Add(Variant para) 
		{
			// Add always concatenates text, whatever the type of para; a number 5 added to "a"
			// gives "a5", formatted by that variant's own StringValue.
			return new VariantString(this.value + para.StringValue);
		}

		#endregion

		#region Greater Method

		/// <summary>
		/// Determines the current instance is greater than the object
		/// ,as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to </param>
		/// <returns><b>True</b> if  current instance is greater that  
		/// <paramref name="para"/> specified, otherwise <b>False</b></returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool Greater(Variant para) 
		{
			// The ordering comparisons ignore case and use the current culture, so "abc" and "ABC"
			// compare as equal here, while Equal and NotEqual compare the characters exactly.
			return String.Compare(this.value, para.StringValue, true, CultureInfo.CurrentCulture) > 0;
		}

		#endregion

		#region GreaterOrEqual Method

		/// <summary>
		/// Determines the current instance is greater than or equal
		/// to the object, as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to compare.</param>
		/// <returns><b>True</b> if the current instance value is greater than 
		/// or equal to  <paramref name="para"/> specified,
		/// otherwise <b>False</b>.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool GreaterOrEqual(Variant para) 
		{
			return String.Compare(this.value, para.StringValue, true, CultureInfo.CurrentCulture) >= 0;
		}

		#endregion

		#region Less Method

		/// <summary>
		/// Determines the current instance is less than the object
		/// ,as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to compare.</param>
		/// <returns><b>True</b> if the current instance value is less than
		/// <paramref name="para"/> specified,
		/// otherwise <b>False</b>.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool Less(Variant para) 
		{
			return String.Compare(this.value, para.StringValue, true, CultureInfo.CurrentCulture) < 0;
		}

		#endregion

		#region LessOrEqual Method

		/// <summary>
		/// Determines the current instance is less than or equal to the object
		/// ,as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to compare.</param>
		/// <returns><b>True</b> if the current instance is less than or equal to
		/// the specified variant data type, otherwise <b>False</b>.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool LessOrEqual(Variant para) 
		{
			return String.Compare(this.value, para.StringValue, true, CultureInfo.CurrentCulture) <= 0;
		}

		#endregion

		#region Equal Method

		/// <summary>
		/// Determines the current instance is equal to the object
		/// ,as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to compare.</param>
		/// <returns><b>True</b> if the current instance value is equal to the
		/// <paramref name="para"/> specified, otherwise <b>False</b>.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool Equal(Variant para) 
		{
			// Equal is ordinal and case-sensitive, so "abc" and "ABC" are not equal even though
			// GreaterOrEqual and LessOrEqual both return true for them.
			return this.value == para.StringValue;
		}

		#endregion

		#region NotEqual Method

		/// <summary>
		/// Determines the current instance is not equal to the object
		/// ,as overridden in a derived class.
		/// </summary>
		/// <param name="para">An object to compare.</param>
		/// <returns><b>True</b> if the current instance value is not equal
		/// to the <paramref name="para"/> specified , otherwise <b>False</b>.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// <para>
		/// The current instance is not initialized. 
		/// The value and ValueType properties are null.
		/// </para><para>
		/// -or-
		/// </para><para>
		/// The value and ValueType properties of para are null.
		/// </para></exception>
		public override bool NotEqual(Variant para) 
		{
			return this.value != para.StringValue;
		}

		#endregion
		#endregion

		#region ToString Method

		/// <summary>
		/// Converts the value of the current instance into its equivalent string representation.
		/// </summary>
		/// <returns>string representation of the current instance</returns>
		public override string ToString()
		{
			return value;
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
			// The format is ignored; string values are always shown as stored.
			return value;
		}

		#endregion

		#region GetInputValidator Method

		public override Regex GetInputValidator(IFormatProvider format)
		{
			int precision = -1;
			// The provider must not be null; a missing VariantFormat leaves precision at -1, and
			// zero or negative precision falls back to the base validator.
			VariantFormat variantFormat = (VariantFormat)format.GetFormat(typeof(VariantFormat));
			if (variantFormat != null)
				precision = variantFormat.Precision;

			if (precision > 0)
			{
				StringBuilder sb = new StringBuilder(inputPattern);
				sb.Replace("{precision}", precision.ToString());
				return new Regex(sb.ToString());
			}
			else
				return base.GetInputValidator(format);
		}

		#endregion
		#endregion

		#region protected methods

		#region SerializeData Method
		protected override void SerializeData(BinaryWriter writer)
		{
			// BinaryWriter writes the string with a length prefix, and ReadString in
			// DeserializeData reads it back in that layout, so the two must stay paired.
			writer.Write(this.value);
		}

		#endregion

		#region DeserializeData Method
		protected override void DeserializeData(BinaryReader reader)
		{
			this.value = reader.ReadString();
		}
		#endregion

		#endregion
	}
}
