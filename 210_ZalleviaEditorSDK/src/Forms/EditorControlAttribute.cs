using System;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Properties or classes carrying this are listed on the editor property tab.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class EditorControlAttribute : Attribute
	{
		// Attributes only used on class or property to indicate that the property
		// should be displayed
		public EditorControlAttribute()
		{
		}

		/// <summary>The "what's this" text of the property in the property grid.</summary>
		public string GridWhatsThis { get; set; }
	
	}
}
