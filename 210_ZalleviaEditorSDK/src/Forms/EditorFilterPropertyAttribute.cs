/*
 * Names the component property whose integer value supplies the flags that EditorFilterAttribute
 * masks are tested against.
 */
using System;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for EditorFilterPropertyAttribute.
	/// </summary>
	/// 
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EditorFilterPropertyAttribute : Attribute
	{
		private string property;
		public EditorFilterPropertyAttribute(string property)
		{
			this.property = property;
		}

		public string Property
		{
			get {return property;}
		}
	}
}
