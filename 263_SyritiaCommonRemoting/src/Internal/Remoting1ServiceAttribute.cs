using System;

namespace Syritia.CommonRemoting.Internal
{
	/// <summary>
	/// Defines the <see cref="Remoting1ServiceAttribute"></see> class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface, 
         AllowMultiple=false)]
	public sealed class Remoting1ServiceAttribute : Attribute
	{
        /// <summary>
        /// Initializes a new instance of the Remoting1ServiceAttribute class.
        /// </summary>
        public Remoting1ServiceAttribute()
		{
		}
	}
}
