using System.Collections;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents an object wrapper for the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewObjectWrapper {
		/// <summary>
		/// Gets or sets an ArrayList containing up to 2 strings using object.
		/// </summary>
		ArrayList ArrayListObject { get; set; }
		
		/// <summary>
		/// Gets or sets a ArrayList containing up to 2 object references containing the complex data object.
		/// </summary>
		object StandardObject { get; set; }

		/// <summary>
		/// Converts an ArrayList containing up to 2 objects to a "complex" object used by some providers.
		/// Not all providers require this. In such a case the object should simply return the arrayObject.
		/// </summary>
		/// <param name="arrayObject">ArrayList containing up to 2 objects</param>
		/// <returns>Complex standard object or arrayObject</returns>
		object ConvertToStandardObject(ArrayList arrayObject);
		
		/// <summary>
		/// Converts a "complex" object (some providers require this) to an ArrayList containing up to 2 objects.
		/// </summary>
		/// <param name="standardObject">Complex object object.</param>
		/// <returns>ArrayList containing up to 2 objects</returns>
		ArrayList ConvertToArrayObject(object standardObject);
	}

	/// <summary>
	/// Provides additional methods for IPropertyViewObjectWrapper
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewObjectWrapper2 : IPropertyViewObjectWrapper {
		/// <summary>
		/// Verifies a given value wether it is allowed for the corresponding property.
		/// </summary>
		/// <param name="value">value to verify</param>
		/// <returns>true, if the value is allowed</returns>
		bool IsAllowedValueObject(object value);
	}


	/// <summary>
	/// An extended object wrapper offers a list of items for a display string,
	/// which will be displayed in the property view (this can e.g. be used,
	/// when a hmi color wrapper is used, which uses an arraylist with 2 colors,
	/// and a display string such as "linear, Red, Blue" shall be shown).
	/// Such a string will be translated by the provider and perhaps even the current language.
	/// </summary>
	[ReleasedInterface()]
	public interface ILocalizablePropertyViewObjectWrapper {
		/// <summary>
		/// The items of an array that will be localized.
		/// </summary>
		ArrayList LocalizedArrayListObject { get;} 
	}
}
