using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Zallevia.EditorSDK.Data
{
	#region Base variant class

	/// <summary>
	/// <see cref="Variant"/> class is base class for all variant types classes. Also <see cref="Variant"/> defines a static factory <see cref="Factory"/> 
	/// to make an intanses of <see cref="Variant"/>-derived class by specifying a type identifier of type name. It also defined some TypeCast and operators
	/// to provide correct actions with complex variants
	/// </summary>
	public abstract class Variant: IFormattable, IConvertible, System.ICloneable, IComparable
	{
		#region fields, properties

		private static VariantFactory	factory					= new VariantFactory(true);

		/// <summary>
		/// Standard Variant-derived class method to retrieve a name of variant's value type.
		/// </summary>
		/// <example> bool for VariantBool, Int32 for VariantInt, UInt32 for VariantUInt, Int64 for VariantLong, UInt64 for  VariantULong,
		/// Double for VariantDouble, Single for VariantFloat, Decimal for VariantDecimal</example>
		public abstract string	TypeName							{ get; }

		/// <summary>
		/// Standard Variant-derived class method to retrieve an Int ID of variant's value type.
		/// </summary>
		public abstract int		TypeID								{ get; }


		public abstract object	Value								{ get; }

		protected internal abstract void SetValue(object value, IFormatProvider format);

		protected internal void	SetValue(object value)				{ SetValue(value, CultureInfo.CurrentCulture); }


		internal abstract void	Clear();

		
		/// <summary>
		/// This function write a value into BinaryWriter for further saving in binary stream.
		/// </summary>
		/// <param name="writer">BinaryWriter to write a data.</param>
		protected abstract void SerializeData(BinaryWriter writer);

		/// <summary>This function read a value from BinaryReader creates a correct value of valiable.</summary>
		/// <param name="reader">BinaryReader to read a data.</param>
		protected abstract void DeserializeData(BinaryReader reader);

		//	for runtime requests

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is bool</summary>
		public virtual bool		IsBool								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is Int32</summary>
		public virtual bool		IsInt								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is UInt32</summary>
		public virtual bool		IsUInt								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is Int64</summary>
		public virtual bool		IsLong								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is UInt64</summary>
		public virtual bool		IsULong								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is Double</summary>
		public virtual bool		IsDouble							{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is Single</summary>
		public virtual bool		IsFloat								{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is Decimal</summary>
		public virtual bool		IsDecimal							{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is String</summary>
		public virtual bool		IsString							{get {return false;}}

		/// <summary>Standard Variant-derived class method to retrieve a logical value: TRUE if variant's value is DateTime</summary>
		public virtual bool		IsDateTime							{get {return false;}}



		//	for backward compatibilities

		/// <summary>Get bool value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual bool		BoolValue							{get {throw new InvalidCastException("Cannot get bool value from type '" + this.GetType() + "'!");}}


		/// <summary>Get int value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual int		IntValue							{get {throw new InvalidCastException("Cannot get int value from type '" + this.GetType() + "'!");}}


		/// <summary>Get uint value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual uint		UIntValue							{get {throw new InvalidCastException("Cannot get uint value from type '" + this.GetType() + "'!");}}


		/// <summary>Get long value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual long		LongValue							{get {throw new InvalidCastException("Cannot get long value from type '" + this.GetType() + "'!");}}


		/// <summary>Get ulong value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual ulong	ULongValue							{get {throw new InvalidCastException("Cannot get ulong value from type '" + this.GetType() + "'!");}}


		/// <summary>Get double value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual double	DoubleValue							{get {throw new InvalidCastException("Cannot get double value from type '" + this.GetType() + "'!");}}


		/// <summary>Get float value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual float	FloatValue							{get {throw new InvalidCastException("Cannot get float value from type '" + this.GetType() + "'!");}}


		/// <summary>Get decimal value if possible. Otherwise, tge exception is raised</summary>
		/// <exception cref="System.InvalidCastException"/>
		public virtual decimal	DecimalValue						{get {throw new InvalidCastException("Cannot get decimal value from type '" + this.GetType() + "'!");}}


		/// <summary>Redefined function to get string value. May be overriden.</summary>
		public virtual string	StringValue							{get {return this.ToString();}}

		
		/// <summary>Get the invariant string value.</summary>		
		public string			InvariantStringValue				{get {return this.ToString(null, CultureInfo.InvariantCulture);}}


		/// <summary>Define a VariantFactory that must be used to create or parse variant types</summary>
		public static VariantFactory	Factory						{ get {return factory;}}

		#endregion

		#region	functions

		//	Standard functions

		public override string ToString()			{return this.Value.ToString();}


		public override bool Equals(object obj)
		{
			Variant	v = obj as Variant;
			if (v != null) { try { return this == v; } catch (VarException) { return false; } }
			else if (Factory.CanCreate(obj)) return this == Factory.Create(obj);
			else return base.Equals(obj);
		}

		public override int GetHashCode()			{return this.Value.GetHashCode();}


		public Variant Clone()						{return (Variant)this.MemberwiseClone();}



		//	Developed functions



		//	TypeCasts


		public static explicit operator bool(Variant value)
		{
			switch (value.TypeID)
			{
				case 0:		return value.BoolValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to bool");
		}

		public static explicit operator int(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.IntValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to int");
		}


		public static explicit operator uint(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.UIntValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to uint");
		}


		public static explicit operator long(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.LongValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to long");
		}


		public static explicit operator ulong(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.ULongValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to ulong");
		}


		public static explicit operator double(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.DoubleValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to double");
		}


		public static explicit operator float(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.FloatValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to float");
		}


		public static explicit operator decimal(Variant value)
		{
			switch (value.TypeID)
			{
				case 1:
				case 2:
				case 3:
				case 6:
				case 7:
				case 8:
				case 9:
				return value.DecimalValue;
			}

			throw new VarException("Bad typecast from " + value.TypeName + " to decimal");
		}


		public static explicit operator string(Variant value)
		{
			return value.ToString();
		}


		public static explicit operator DateTime(Variant value)
		{
			switch (value.TypeID)
			{
				case 5:		return (DateTime)value.Value;
			}
			throw new VarException("Bad typecast from " + value.TypeName + " to DateTime");
		}


		public static implicit operator Variant(bool value)
		{
			return new VariantBool(value);
		}

		public static implicit operator Variant(int value)
		{
			return new VariantInt(value);
		}

		public static implicit operator Variant(uint value)
		{
			return new VariantUInt(value);
		}

		// byte and ushort convert to both int and uint, which makes an assignment of such a value ambiguous; the
		// rule sets of the TORNETOR communication assign them directly (unsigned CANopen values).
		public static implicit operator Variant(byte value)
		{
			return new VariantUInt(value);
		}

		public static implicit operator Variant(ushort value)
		{
			return new VariantUInt(value);
		}

		public static implicit operator Variant(ulong value)
		{
			return new VariantULong(value);
		}

		public static implicit operator Variant(DateTime value)
		{
			return new VariantDateTime(value);
		}

		public static implicit operator Variant(long value)
		{
			return new VariantLong(value);
		}

		public static implicit operator Variant(double value)
		{
			return new VariantDouble(value);
		}

		public static implicit operator Variant(float value)
		{
			return new VariantFloat(value);
		}

		public static implicit operator Variant(decimal value)
		{
			return new VariantDecimal(value);
		}

		public static implicit operator Variant(string value)
		{
			return new VariantString(value);
		}




		//	Variant-Variant operations

		public static Variant operator -(Variant a)
		{
			return a.Neg();
		}

		public static Variant operator !(Variant a)
		{
			return a.Not();
		}

		public static Variant operator ~(Variant a)
		{
			return a.Complement();
		}

		public static Variant operator +(Variant a)
		{
			return a.Clone();
		}

		public static Variant operator >>(Variant a, int b)
		{
			return a.ShiftRight(b);
		}

		public static Variant operator <<(Variant a, int b)
		{
			return a.ShiftLeft(b);
		}

		public static Variant operator +(Variant a, Variant b)
		{
			return a.Add(b);
		}

		public static Variant operator -(Variant a, Variant b)
		{
			return a.Sub(b);
		}

		public static Variant operator *(Variant a, Variant b)
		{
			return a.Mul(b);
		}

		public static Variant operator /(Variant a, Variant b)
		{
			return a.Div(b);
		}

		public static Variant operator %(Variant a, Variant b)
		{
			return a.Mod(b);
		}

		public static Variant operator ++(Variant a)
		{
			return a.Inc();
		}

		public static Variant operator --(Variant a)
		{
			return a.Dec();
		}

		public static bool operator >(Variant a, Variant b)
		{
			return a.Greater(b);
		}

		public static bool operator <(Variant a, Variant b)
		{
			return a.Less(b);
		}

		public static bool operator >=(Variant a, Variant b)
		{
			return a.GreaterOrEqual(b);
		}

		public static bool operator <=(Variant a, Variant b)
		{
			return a.LessOrEqual(b);
		}

		public static bool operator ==(Variant a, Variant b)
		{
			if (ReferenceEquals(a, b))	return true;	//	признак идентичности - один и тот же объект или обе ссылки null

			//	теперь сравниваем значения. null-значение с первым параметром?
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);

			//	значения в полном порядке
			return a.Equal(b);
		}

		public static bool operator !=(Variant a, Variant b)
		{
			if (ReferenceEquals(a, b))	return false;
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return !ReferenceEquals(a, b);

			//	значения в полном порядке
			return a.NotEqual(b);
		}

		public static bool operator false(Variant a)
		{
			switch (a.TypeID)
			{
				case 0:		return !a.BoolValue;
			}
			throw new VarException("Bad 1-st operand type with false operator");
		}

		public static bool operator true(Variant a)
		{
			switch (a.TypeID)
			{
				case 0:		return a.BoolValue;
			}
			throw new VarException("Bad 1-st operand type with true operator");
		}

		public static Variant operator &(Variant a, Variant b)
		{
			return a.And(b);
		}

		public static Variant operator |(Variant a, Variant b)
		{
			return a.Or(b);
		}

		public static Variant operator ^(Variant a, Variant b)
		{
			return a.Xor(b);
		}


        //	Basic OP functions
		
		public virtual Variant Inc()										{throw new VarException("'" + this.GetType() + "'++ not allowed (increment operation)");}

		public virtual Variant Dec()										{throw new VarException("'" + this.GetType() + "'-- not allowed (decrement operation)");}


		public virtual Variant Add(Variant para)							{throw new VarException("'" + this.GetType() + "' + '" + para.GetType() + "' not allowed (add operation)");}

		public virtual Variant Sub(Variant para)							{throw new VarException("'" + this.GetType() + "' - '" + para.GetType() + "' not allowed (sub operation)");}

		public virtual Variant Mul(Variant para)							{throw new VarException("'" + this.GetType() + "' * '" + para.GetType() + "' not allowed (multiply operation)");}

		public virtual Variant Div(Variant para)							{throw new VarException("'" + this.GetType() + "' / '" + para.GetType() + "' not allowed (divide operation)");}

		public virtual Variant Mod(Variant para)							{throw new VarException("'" + this.GetType() + "' % '" + para.GetType() + "' not allowed (modulo operation)");}


		public virtual bool Greater(Variant para)							{throw new VarException("'" + this.GetType() + "' > '" + para.GetType() + "' not allowed (greater operation)");}

		public virtual Variant Abs()										{throw new VarException("'" + this.GetType() + "' Abs() function not allowed");}

		public virtual bool GreaterOrEqual(Variant para)					{throw new VarException("'" + this.GetType() + "' >= '" + para.GetType() + "' not allowed (greater or equal operation)");}

		public virtual bool Less(Variant para)								{throw new VarException("'" + this.GetType() + "' < '" + para.GetType() + "' not allowed (less operation)");}

		public virtual bool LessOrEqual(Variant para)						{throw new VarException("'" + this.GetType() + "' <= '" + para.GetType() + "' not allowed (less or equal operation)");}


		public virtual bool Equal(Variant para)								{throw new VarException("'" + this.GetType() + "' == '" + para.GetType() + "' not allowed (equal operation)");}

		public virtual bool NotEqual(Variant para)							{throw new VarException("'" + this.GetType() + "' != '" + para.GetType() + "' not allowed (not equal operation)");}


		public virtual Variant Neg()										{throw new VarException("-'" + this.GetType() + "' not allowed ('neg' operation)");}

		public virtual Variant Not()										{throw new VarException("!'" + this.GetType() + "' not allowed ('not' operation)");}

		public virtual Variant Complement()									{throw new VarException("!'" + this.GetType() + "' not allowed ('complement' operation)");}

		public virtual Variant And(Variant para)							{throw new VarException("'" + this.GetType() + "' & '" + para.GetType() + "' not allowed (and operation)");}

		public virtual Variant Or(Variant para)								{throw new VarException("'" + this.GetType() + "' | '" + para.GetType() + "' not allowed (or operation)");}

		public virtual Variant Xor(Variant para)							{throw new VarException("'" + this.GetType() + "' ^ '" + para.GetType() + "' not allowed (xor operation)");}

		public virtual Variant ShiftRight(int para)							{throw new VarException("'" + this.GetType() + "' ^ '" + para.GetType() + "' not allowed (shift right operation)");}

		public virtual Variant ShiftLeft(int para)							{throw new VarException("'" + this.GetType() + "' ^ '" + para.GetType() + "' not allowed (shift left operation)");}


        #region ToString related

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Check for VariantFormat as provider
            {
                VariantFormat	vf = formatProvider == null ? null : formatProvider.GetFormat(typeof(VariantFormat)) as VariantFormat;
                if (vf != null) return vf.Format(format, this, formatProvider);
            }

            // Wrapped value + ICustomFormatter
            {
                object	val = this.Value;
                if (formatProvider != null)
                {
                    ICustomFormatter f = formatProvider.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
                    if (f != null) return f.Format(format, val, formatProvider);
                }

                // Wrapped value + IFormattable
                IFormattable	inf = val as IFormattable;
                if (inf != null) return inf.ToString(format, formatProvider);

                // Wrapped value + Convert.ToString
                return Convert.ToString(val, formatProvider);
            }
        }

        /// <summary>Formatted string representation of variant value</summary>
        /// <param name="format">Default formatting string</param>
        /// <returns>Formatted string</returns>
        public virtual string ToString(VariantFormat format)
        {
            if (format.UseDefaultProvider)
                return format.Format(format.FormatString, this.Value, format);
            else
                return format.Format(null, this.Value, format);
        }
        #endregion

		public static Variant Parse(string value, IFormatProvider format, Type type)
		{
			if (value == null)	throw new ArgumentNullException("value");
			if (format == null)	throw new ArgumentNullException("format");
			Variant		var	= Factory.Create(type);
			var.SetValue(value, format);
			return var;
		}


		#region methods

		/// <summary>Utility function which parses a IP address string to final uint value</summary>
		/// <param name="source">Input ip address string</param>
		/// <returns>UInt32 value received from source parameter</returns>
		protected static uint ParseIPAddress(string source)
		{
			if (source == null)	source = string.Empty;

			string[]	parts = source.Split('.');
			uint		ip = 0;

			try
			{
				VariantInt	vi;
				for (int i = 0; i < 4; i++)
				{
					if (i < parts.Length) vi = new VariantInt(parts[i], 10);
					else vi = new VariantInt();

					if (vi < 0 || vi > 255)	throw new VarException("Invalid part of IP address '" + vi.StringValue + "'");

					ip |= (uint)vi.IntValue;
					if (i < 3)	ip <<= 8;
				}
			}
			catch (FormatException ex)
			{
				throw new VarException("Invalid IP address '" + source + "'", ex);
			}

			return ip;
		}

		ulong IConvertible.ToUInt64(IFormatProvider provider)			{return Convert.ToUInt64(this.Value, provider);}

		sbyte IConvertible.ToSByte(IFormatProvider provider)			{return Convert.ToSByte(this.Value, provider);}

		double IConvertible.ToDouble(IFormatProvider provider)			{return Convert.ToDouble(this.Value, provider);}

		DateTime IConvertible.ToDateTime(IFormatProvider provider)		{return Convert.ToDateTime(this.Value, provider);}

		float IConvertible.ToSingle(IFormatProvider provider)			{return Convert.ToSingle(this.Value, provider);}

		bool IConvertible.ToBoolean(IFormatProvider provider)			{return Convert.ToBoolean(this.Value, provider);}

		int IConvertible.ToInt32(IFormatProvider provider)				{return Convert.ToInt32(this.Value, provider);}

		ushort IConvertible.ToUInt16(IFormatProvider provider)			{return Convert.ToUInt16(this.Value, provider);}

		short IConvertible.ToInt16(IFormatProvider provider)			{return Convert.ToInt16(this.Value, provider);}

		string IConvertible.ToString(IFormatProvider provider)			{return Convert.ToString(this.Value, provider);}

		byte IConvertible.ToByte(IFormatProvider provider)				{return Convert.ToByte(this.Value, provider);}

		char IConvertible.ToChar(IFormatProvider provider)				{return Convert.ToChar(this.Value, provider);}

		long IConvertible.ToInt64(IFormatProvider provider)				{return Convert.ToInt64(this.Value, provider);}

		TypeCode IConvertible.GetTypeCode()								{return TypeCode.Empty;}

		decimal IConvertible.ToDecimal(IFormatProvider provider)		{return Convert.ToDecimal(this.Value, provider);}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)	{return this.ToType(conversionType, provider);}

		uint IConvertible.ToUInt32(IFormatProvider provider)			{return Convert.ToUInt32(this.Value, provider);}

		protected virtual object ToType(Type conversionType, IFormatProvider provider)
		{
			return Convert.ChangeType(this.Value, conversionType, provider);
		}

		object ICloneable.Clone()			{return this.Clone();}

		#endregion

		int IComparable.CompareTo(object obj)	{return CompareTo(obj as Variant);}

		public virtual int CompareTo(Variant variant)
		{
			if (variant == this)				return 0;
			else if (variant == null)			return 1;
			else if (this.Value == variant.Value)	return 0;

			IComparable icobj = this.Value as IComparable;
			if (icobj != null)	return icobj.CompareTo(variant.Value);
			else				return -1;
		}


		internal interface INumbaseSupport
		{
			void	SetValue(string value, int numberBase);
			void	SetValueWithPrefix(string value);
			string	GetValue(int numberBase);
			string	GetValueWithPrefix(int numberBase);
		}

		public virtual Regex GetInputValidator(IFormatProvider format)
		{
			return null;
		}


		#region Serialization

		public void Serialize(BinaryWriter writer, int revision)
		{
			#region info
			//	Serialization format revision.
			//	
			//	1: 15.04.2003
			#endregion
	
			switch (revision)
			{
				case 1:	writer.Write(this.TypeID);
						this.SerializeData(writer);
						break;
				default:	throw new VarException("Variant.Serialize(): Invalid revision '" + revision + "'!");
			}
		}


		public static Variant Deserialize(BinaryReader reader, VariantFactory factory, int revision)
		{
			switch (revision)
			{
				case 1:	Variant	var = factory.Create(reader.ReadInt32());
						var.DeserializeData(reader);
						return var;
				default:	throw new VarException("Variant.Deserialize(): Invalid revision '" + revision + "'!");
			}
		}
		#endregion
		#endregion
	}

	#endregion

	#region	VariantBool class

	public sealed class VariantBool: Variant
	{
		#region	constants, fields

		const		string inputPattern		= "^([01]|false|fals|fal|fa|f|true|tru|tr|t)?$";
		static readonly	Regex	inputRegex	= new Regex(inputPattern.ToString(), RegexOptions.IgnoreCase);

		public const	string InnerTypeName = "bool";
		public const	int InnerTypeID = 0;
		private	bool	value = false;

		#endregion

		#region	constructors

		public VariantBool()
		{
		}

		public VariantBool(bool value)
		{
			this.value = value;
		}

		public VariantBool(object value)
		{
			this.SetValue(value);
		}

		public VariantBool(object value, IFormatProvider format)
		{
			this.SetValue(value, format);
		}

		#endregion

		#region	static fields

		//	There is no necessity in New FalseValue because of the initial value
		//	of value field

		public static readonly VariantBool FalseValue = new VariantBool();

		public static readonly VariantBool TrueValue = new VariantBool(true);

		#endregion


		public override string TypeName		{get {return InnerTypeName;}}

		public override int TypeID			{get {return InnerTypeID;}}

		public override bool IsBool			{get {return true;}}

		public override object Value		{get {return this.value;}}

		internal override void Clear()		{this.value = false;}

		protected internal override void SetValue(object value, IFormatProvider format)
		{
			string	strvalue = value as string;

			if (value == null || strvalue != null && strvalue.Length == 0)
			{
				this.value = false;
			}
			else
			{
				if (strvalue != null)
				{
					if ("false".StartsWith(strvalue.ToLower()))
					{
						this.value = false;
						return;
					}
					else if ("true".StartsWith(strvalue.ToLower()))
					{
						this.value = true;
						return;
					}
				}

				FormatException fe;
				try
				{
					this.value = Convert.ToBoolean(value, format);
					return;
				}
				catch (FormatException ex)
				{
					fe = ex;
				}

				try
				{
					this.value = (Convert.ToInt32(value, format) != 0);
				}
				catch (FormatException)
				{
					throw fe;
				}
			}
		}
		public override bool BoolValue			{get {return this.value;}}

		public override int IntValue			{get {return (int) Convert.ToInt32(this.value);}}

		public override uint UIntValue			{get {return (uint) Convert.ToUInt32(this.value);}}

		public override long LongValue			{get {return (long) Convert.ToInt64(this.value);}}

		public override ulong ULongValue		{get {return (ulong) Convert.ToUInt64(this.value);}}

		public override double DoubleValue		{get {return Convert.ToDouble(this.value);}}

		public override float FloatValue		{get {return Convert.ToSingle(this.value);}}

		public override decimal DecimalValue	{get {return Convert.ToDecimal(this.value);}}

		public override string StringValue		{get {return this.value.ToString(CultureInfo.CurrentCulture);}}


		#region	function

		public override bool Equal(Variant para)
		{
			if (para.TypeID == 0) return this.value == para.BoolValue;
			else return base.Equal(para);		// заглушка взамен разрешения автоматической типизации
		}

		public override bool NotEqual(Variant para)
		{
			if (para.TypeID == 0) return this.value ^ para.BoolValue;
			else return base.NotEqual(para);
		}

		#region	Поддерживаемые функции

		public override Variant And(Variant para)
		{
			VariantBool b = para as VariantBool;
			if (b != null) return this.value & b.value;
			else return base.And(para);
		}

		public override Variant Or(Variant para)
		{
			VariantBool b = para as VariantBool;
			if (b != null) return this.value | b.value;
			else return base.Or(para);
		}

		public override Variant Xor(Variant para)
		{
			VariantBool b = para as VariantBool;
			if (b != null) return this.value ^ b.value;
			else return base.Xor(para);
		}

		public override Variant Neg()
		{
			return new VariantBool(!this.value);
		}

		public override Variant Not()
		{
			return new VariantBool(!this.value);
		}

		#endregion

		public override string ToString(VariantFormat format)
		{
			return this.value.ToString();
		}

		#endregion

		#region	overrides for standard ToString, Equals, operators, etc

		#region CompareTo stuff

		public override Regex GetInputValidator(IFormatProvider format)
		{
			return inputRegex;
		}


		#endregion
		#endregion

		#region Serialization

		protected override void SerializeData(BinaryWriter writer)		{writer.Write(this.value);}

		protected override void DeserializeData(BinaryReader reader)	{this.value = reader.ReadBoolean();}
		#endregion
	}

	#endregion
}
