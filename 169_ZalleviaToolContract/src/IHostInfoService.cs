#region Using

using System.Collections.Generic;
using System.Globalization;
using JetBrains.Annotations;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Provides host information used by all tools.
	/// </summary>
	[UsedImplicitly]
	public interface IHostInfoService
	{
		/// <summary>
		/// Gets language/culture of host.
		/// </summary>
		CultureInfo Language { get; }

		/// <summary>
		/// Gets additional host parameters.
		/// </summary>
		/// <returns>Sequence of parameter name and value.</returns>
		/// <seealso cref="GetParameter"/>
		KeyValuePair<string, object>[] GetParameters();

		/// <summary>
		/// Gets specified parameter.
		/// </summary>
		/// <param name="name">Name of parameter.</param>
		/// <returns>Value of specified parameter.</returns>
		/// <seealso cref="GetParameters"/>
		object GetParameter(string name);
	}
}
