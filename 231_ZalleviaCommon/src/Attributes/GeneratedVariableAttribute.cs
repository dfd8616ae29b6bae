using System;

namespace Zallevia.Common.Attributes
{
	/// <summary>
	/// Marks a variable class generated from a device description (the generated variable classes and their
	/// bases import this namespace).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class GeneratedVariableAttribute : Attribute
	{
	}
}
