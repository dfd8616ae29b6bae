/*
 * Wraps a DateTime as a Variant, built from a DateTime or from any object converted through an
 * optional format provider, or, when that conversion fails, from a tick count. Comparisons work
 * directly only against another VariantDateTime and otherwise defer to the Variant base class.
 * Formatting and binary serialization both fall back on the raw tick count.
 */
namespace Zallevia.EditorSDK.Data
{
	using System;
	using System.IO;

	public sealed class VariantDateTime : Variant
	{
		public VariantDateTime()
		{
			value = DateTime.Now;
		}

		public VariantDateTime(DateTime value)
		{
			this.value = value;
		}

		public VariantDateTime(object value)
		{
			this.SetValue(value);
		}

		public VariantDateTime(object value, IFormatProvider format)
		{
			this.SetValue(value, format);
		}

		/// <summary>
		/// Null or an empty string goes through Clear, so it yields the current time rather than
		/// throwing. When Convert.ToDateTime rejects the value, it is read as ticks only if the
		/// provider supplies a VariantFormat whose DateTime flag is false: the value is handed to
		/// VariantLong and its LongValue becomes the tick count. Otherwise the FormatException
		/// propagates.
		/// </summary>
		protected internal override void SetValue( object value, IFormatProvider format)
		{
			if (value == null || (value is string && ((string)value).Length == 0))
			{
				this.Clear();
			}
			else
			{

				try
				{
					this.value = Convert.ToDateTime(value, format);
				}
				catch (FormatException e)
				{
					VariantFormat f = format.GetFormat(typeof(VariantFormat)) as VariantFormat;

					if (f == null || f.DateTime) throw e;
					
					this.value = new DateTime(new VariantLong(value, format).LongValue);					
				}
			}
		}

		internal override void Clear()
		{
			value = DateTime.Now;
		}

		public override object Value
		{
			get
			{
				return value;
			}
		}

		private DateTime value;

		public const string InnerTypeName = "datetime";		

		public override bool Equal(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value == t.value;
			else return base.Equal(para);
		}

		public override bool NotEqual(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value != t.value;
			else return base.NotEqual(para);
		}

		public override bool Greater(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value > t.value;
			else return base.Greater(para);
		}

		public override bool GreaterOrEqual(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value >= t.value;
			else return base.GreaterOrEqual(para);
		}

		public override bool Less(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value < t.value;
			else return base.Less(para);
		}

		public override bool LessOrEqual(Variant para)
		{
			VariantDateTime t = para as VariantDateTime;
			if (t != null) return value <= t.value;
			else return base.LessOrEqual(para);
		}

		public override string TypeName
		{
			get
			{
				return InnerTypeName;
			}
		}

		public const int InnerTypeID = 5;

		public override int TypeID
		{
			get
			{
				return InnerTypeID;
			}
		}

		public override bool IsDateTime
		{
			get
			{
				return true;
			}
		}

		public override string ToString(VariantFormat format)
		{
			if (format.UseDefaultProvider) return value.ToString(format.FormatString, format.CultureInfo);
			else
				if (format.DateTime)
			{
				return value.ToString(format.DateTimeFormat, format.CultureInfo);
			}
			else
			{		
				// With DateTime display off, the tick count is shown as a long using the same
				// VariantFormat.
				return new VariantLong(value.Ticks).ToString(format);
			}
		}

		protected override void SerializeData(BinaryWriter writer)
		{
			writer.Write(value.Ticks);
		}

		/// <summary>
		/// Only ticks are stored, so the restored value has DateTimeKind.Unspecified whatever kind
		/// was written.
		/// </summary>
		protected override void DeserializeData(BinaryReader reader)
		{
			this.value = new DateTime(reader.ReadInt64());
		}
	}
}
