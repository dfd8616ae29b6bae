#region Using directives

using System;
using System.Globalization;
using System.ComponentModel;
using Zallevia.Common;

#endregion

namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Converts a VariantFormat into a string or back.
	/// </summary>
	public class VariantFormatConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returns true if a conversion from the specified source type is supported.
		/// </summary>
		/// <param name="context">Context information.</param>
		/// <param name="sourceType">Source type.</param>
		/// <returns>True, if a conversion is possible.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(string))
				return true;

			return  base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Returns true if a conversion to the specified type is supported.
		/// </summary>
		/// <param name="context">Context information.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>True, if a conversion is possible.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the specified value into an instance of VariantFormat.
		/// </summary>
		/// <param name="context">Context information.</param>
		/// <param name="culture">Culture information.</param>
		/// <param name="value">Value</param>
		/// <returns>VariantFormat</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, 
			object value) 
		{
			if (value is string) 
			{
				// Parsing always creates a new writable instance; text the format parser cannot
				// handle throws out of the converter.
				VariantFormat format = VariantFormat.Parse((string)value);
				return format;
			}
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts the VariantFormat into a string.
		/// </summary>
		/// <param name="context">Context information.</param>
		/// <param name="culture">Culture information.</param>
		/// <param name="value">Value</param>
		/// <param name="destinationType">Destination type</param>
		/// <returns>String</returns>
		public override object ConvertTo(ITypeDescriptorContext context, 
			CultureInfo culture, object value, Type destinationType)
		{
			VariantFormat variantFormat = value as VariantFormat;
			if (destinationType == typeof(string) && variantFormat != null) 
			{
				// Writes back the FormatString, which round-trips through ConvertFrom.
				return variantFormat.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
