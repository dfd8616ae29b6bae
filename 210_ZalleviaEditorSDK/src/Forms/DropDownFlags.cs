using System;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents drop down behaior flags.
	/// </summary>
	/// <remarks>This class supports bitwise comparisons, using the AND bitwise operator 
	/// (typically, &amp; in C#, And in VB).</remarks>
	[Flags]
	public enum DropDownFlags
	{
		/// <summary>
		/// None of the other flags.
		/// </summary>
		None = 0,
		/// <summary>
		/// Indicating the usage of closed on escape key behavior.
		/// </summary>
		CloseOnEscape = 1,
		/// <summary>
		/// Indicating the usage of closed on enter key behavior.
		/// </summary>
		CloseOnEnter = 2
	}
}
