using System;
using System.Collections;
using System.ComponentModel;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Property tab that lists the editor properties of a component.
	/// </summary>
	/// 

	
	public class EditorPropertyTab : System.Windows.Forms.Design.PropertyTab
	{
		public EditorPropertyTab()
		{
		}

		public override System.String TabName
		{
			get{return "Editor Properties";}
		}

		/// <summary>
		/// The tab is offered for every object.
		/// </summary>
		public override bool CanExtend(object o)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attrs)
		{
			return GetProperties(null, component, attrs);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
		{
			EditorControlAttribute ecAttr = (EditorControlAttribute)TypeDescriptor.GetAttributes(component)[typeof(EditorControlAttribute)];

			// Objects that are neither marked nor components get their full property list,
			// unfiltered.
			if (ecAttr == null && !(component is IComponent))
				return TypeDescriptor.GetProperties(component, attributes, true );

			int flags=0;			
			bool usesFlags=false;

			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(component, attributes, true );

			// Do we have a flags property
			EditorFilterPropertyAttribute efpAttr = (EditorFilterPropertyAttribute)TypeDescriptor.GetAttributes(component)[typeof(EditorFilterPropertyAttribute)];
			if (efpAttr != null)
			{
				PropertyDescriptor prop = TypeDescriptor.GetProperties(component, true)[efpAttr.Property];
				if (prop != null)
				{
					// If the flags property cannot be read as an int, flag filtering is simply
					// turned off.
					try
					{
						flags = (int)prop.GetValue(component);	
						usesFlags = true;
					}
					catch
					{
					}
				}
			}


			ArrayList newProps = new ArrayList();
			foreach (PropertyDescriptor prop in props)
			{
				EditorFilterAttribute efAttr = (EditorFilterAttribute)prop.Attributes[typeof(EditorFilterAttribute)];
				CategoryAttribute catAttr = (CategoryAttribute)prop.Attributes[typeof(CategoryAttribute)];
				// A property passes if it has EditorControl or its category contains "Editor"
				// (case-sensitive). When flags are in use, a mask must also share a bit: 0x2
				// against flags 0x3 passes, but against 0x1 it does not.
				ecAttr = (EditorControlAttribute)prop.Attributes[typeof(EditorControlAttribute)];

				
				// If we don't have EditorControl attribute
				// and our category doesn't contain the word editor, skip
				if (ecAttr == null && (catAttr == null || catAttr.Category.IndexOf("Editor") < 0))
				{
					// don't display
				}
				else
					// Do we have a flag attribute?  and does it match our flags property
					if (usesFlags && efAttr != null && ((efAttr.Flags & flags) == 0))
				{
					// no match, skip this property
				}
				else
					newProps.Add(prop);
			}
			return new PropertyDescriptorCollection((PropertyDescriptor []) newProps.ToArray(typeof(PropertyDescriptor)));
		}
	}
}
