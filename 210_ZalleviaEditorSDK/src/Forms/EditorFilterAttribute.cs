/*
 * Marks a property with an integer bit mask; EditorPropertyTab hides the property when the mask
 * shares no bit with the component's flags.
 */
using System;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for EditorFilterAttribute.
	/// </summary>
	/// 
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class EditorFilterAttribute : Attribute
	{
		private int flags;
		public EditorFilterAttribute()
		{
		}

		public EditorFilterAttribute(int flags)
		{
			this.flags = flags;
		}

		public int Flags
		{
			get {return flags;}
		}
	}
}
