/*
 * Type converter for a grid DataSource property that offers components implementing IListSource or
 * IList and still accepts free text. The standard values list joins both sets, drops any component
 * marked ListBindable(false) and ends with null. Because the list is not exclusive, a typed name
 * that matches no component is kept as a string, which the grid treats as a variable name.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	/// <summary>
	/// Summary description for DataSourceConverter.
	/// </summary>
	public class DataSourceConverter : ReferenceConverter
	{
		private ReferenceConverter listConverter;

		public DataSourceConverter() : base(typeof(IListSource)) {
			listConverter = new ReferenceConverter(typeof(IList));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			// A stored variable name is shown as-is instead of going through reference conversion.
			if(value is string && destinationType==typeof(string)) return value;
			else return base.ConvertTo (context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object v = base.ConvertFrom(context,culture,value);
			if(v!=null)
				return v;

			string s = value as string;
			// Empty text and "(none)", the text shown for null, both yield null.
			if(s!=null && !s.Equals(string.Empty) && s!="(none)")
				return s;

			return null;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			StandardValuesCollection dataSourceValues =
				base.GetStandardValues(context);
			StandardValuesCollection listSourceValues =
				listConverter.GetStandardValues(context);
			ArrayList finalValues = new ArrayList();

			foreach(object o1 in dataSourceValues) {
				if(o1==null) continue;
				ListBindableAttribute lba =
					(ListBindableAttribute)TypeDescriptor.GetAttributes(o1)[typeof(ListBindableAttribute)];
				// A missing attribute counts as bindable.
				if(lba == null || lba.ListBindable) {
					finalValues.Add(o1);
				}
			}

			foreach(object o2 in listSourceValues) {
				if(o2==null) continue;
				ListBindableAttribute lba =
					(ListBindableAttribute)TypeDescriptor.GetAttributes(o2)[typeof(ListBindableAttribute)];
				if(lba == null || lba.ListBindable) {
					finalValues.Add(o2);
				}
			}

			// The trailing null gives the list an entry for clearing the source.
			finalValues.Add(null);
			return new StandardValuesCollection(finalValues);
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
			return false;
		}
	}
}
