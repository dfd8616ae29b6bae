#region Using

using System;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Token returned by <see cref="IHost.GetServicesAsync{TService}()" />.
	/// Contains the source of service together with service for the source.
	/// </summary>
	public interface IServiceToken<out TService>
	{
		/// <summary>
		/// Source of service.
		/// </summary>
		/// <remarks>
		/// If source guid is empty, source is host.
		/// Otherwise source is tool instance with same guid.
		/// </remarks>
		Guid SourceGuid { get; }

		/// <summary>
		/// Service for source.
		/// </summary>
		TService Service { get; }
	}
}
