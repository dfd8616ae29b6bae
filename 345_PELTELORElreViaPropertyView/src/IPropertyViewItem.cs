using System;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Specifies the type of the of the property view item
	/// </summary>
	public enum PropertyViewType {
		/// <summary>unknown type, GetType().ToString() will be shown</summary>
		[ReleasedEnumMember]OBJECT = 0,
		/// <summary>boolean type</summary>
		[ReleasedEnumMember]BOOL = 1,
		/// <summary>sbyte type</summary>
		[ReleasedEnumMember]SBYTE = 2,
		/// <summary>byte type</summary>
		[ReleasedEnumMember]BYTE = 3,
		/// <summary>short type</summary>
		[ReleasedEnumMember]SHORT = 4,
		/// <summary>ushort type</summary>
		[ReleasedEnumMember]USHORT = 5,
		/// <summary>int type</summary>
		[ReleasedEnumMember]INT = 6,
		/// <summary>uint type</summary>
		[ReleasedEnumMember]UINT = 7,
		/// <summary>long type</summary>
		[ReleasedEnumMember]LONG = 8,
		/// <summary>ulong type</summary>
		[ReleasedEnumMember]ULONG = 9,
		/// <summary>float type</summary>
		[ReleasedEnumMember]FLOAT = 10,
		/// <summary>double type</summary>
		[ReleasedEnumMember]DOUBLE = 11,
		/// <summary>decimal type</summary>
		[ReleasedEnumMember]DECIMAL = 12,
		/// <summary>string type</summary>
		[ReleasedEnumMember]STRING = 13,
		/// <summary>enum type</summary>
		[ReleasedEnumMember]ENUM = 14,
		/// <summary>Color type</summary>
		[ReleasedEnumMember]COLOR = 15,
		/// <summary>Font type</summary>
		[ReleasedEnumMember]FONT = 16,
		/// <summary>file type</summary>
		[ReleasedEnumMember]FILE = 17,
		/// <summary>category (not editable and no value)</summary>
		[ReleasedEnumMember]CATEGORY = 18,
		/// <summary>expression/complex type, string editor with a button</summary>
		[ReleasedEnumMember]EXPRESSION = 19,
		/// <summary>textlist type, e.g. a dropdown containing textlist id entries</summary>
		[ReleasedEnumMember]TEXTLIST = 20,
		/// <summary>multi-line string type</summary>
		[ReleasedEnumMember]MULTILINESTRING = 21,
		/// <summary>gradient color type</summary>
		[ReleasedEnumMember]GRADIENTCOLOR = 22,
		/// <summary>value range type</summary>
		[ReleasedEnumMember]INTVALUERANGE = 23,
		/// <summary>ImagePool list type</summary>
		[ReleasedEnumMember]IMAGEPOOLLIST = 24,
		/// <summary>user list type</summary>
		[ReleasedEnumMember]USERMANAGEMENT = 25
	}	

	/// <summary>
	/// Specifies the access of the of the property view item
	/// </summary>
	public enum PropertyViewAccess {
		/// <summary>no access</summary>
		[ReleasedEnumMember]NO_ACCESS = 0,
		/// <summary>read-only access</summary>
		[ReleasedEnumMember]READ_ACCESS = 1,
		/// <summary>read-write access</summary>
		[ReleasedEnumMember]WRITE_ACCESS = 2
	}
		
	/// <summary>
	/// Represents an item for the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewItem : ICloneable {
		/// <summary>Gets or sets localized name of the item</summary>
		string Name { get; set; }
		/// <summary>Gets or sets localized description of the item</summary>
		string Description { get; set; }
		/// <summary>gets or sets the arbitrary data object for this item</summary>
		object DataObject { get; set; }
		/// <summary>gets or sets the localized category for this item</summary>
		string Category { get; set; }
		/// <summary>gets or sets the type of the item</summary>
		PropertyViewType Type { get; set; }
		/// <summary>gets or sets a userdefined data object</summary>
		object Tag { get; set; }
		/// <summary>gets or sets the access for that item</summary>
		PropertyViewAccess Access { get; set; }
		/// <summary>gets or sets a the lower bound for this item</summary>
		string LowerBound { get; set; }
		/// <summary>gets or sets a the upper bound for this item</summary>
		string UpperBound { get; set; }
		/// <summary>gets or sets the guid, which identifies the renderer</summary>
		System.Guid RendererGuid { get; set; }
		/// <summary>gets or sets the renderer factory</summary>
		IPropertyViewRendererFactory RendererFactory { get; set; }
		/// <summary>gets or sets the guid, which identifies the editor</summary>
		System.Guid EditorGuid { get; set; }
		/// <summary>gets or sets the editor factory</summary>
		IPropertyViewEditorFactory EditorFactory { get; set; }
		/// <summary>gets or sets the object wrapper, if type is EXPRESSION, which manipulates the DataObject with an ArrayList</summary>
		IPropertyViewObjectWrapper ObjectWrapper { get; set; }
	}

	/// <summary>
	/// Represents an item for the property view client with onlinehelp
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewItem2 : IPropertyViewItem, ICloneable {
		/// <summary>
		/// Gets or sets the URL to the onlinehelp
		/// </summary>
		string OnlineHelpURL { get; set; }
		/// <summary>
		/// Gets or sets the index keyword for onlinehelp
		/// </summary>
		string OnlineHelpKeyword { get; set; }
	}
}
