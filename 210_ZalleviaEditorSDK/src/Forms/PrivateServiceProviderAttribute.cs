/*
 * Marker attribute for classes that carries no data; Default holds one shared instance.
 */
using System;

namespace Zallevia.EditorSDK.Forms
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PrivateServiceProviderAttribute : Attribute
	{
		public PrivateServiceProviderAttribute()
		{
		}

		public static readonly PrivateServiceProviderAttribute Default = new PrivateServiceProviderAttribute();
	}
}
