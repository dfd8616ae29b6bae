#region Using

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Gets collection of services provided by host.
	/// Each service is represented by token returned by <see cref="IHost.GetServicesAsync{TService}()"/>.
	/// A token contains source GUID and service instance.
	/// Source GUID is instance GUID of source (see <see cref="IHost.InstanceGuid"/> for host
	/// or <see cref="ITool"/> for tool). Service instance provides available functionality
	/// (e.g. <see cref="IHostInfoService"/> for host information).
	/// 
	/// Example:
	/// //Use directly
	/// Guid hostGuid = Guid.Empty;
	/// foreach ( IServiceToken&lt ;IConfigurationService&gt ; token in tool.Host.GetServices&lt ;IConfigurationService&gt ;()
	/// {
	/// 	if ( token.SourceGuid == hostGuid )             
	/// 		Configuration = token.Service.Configuration;
	/// 	else
	/// 		logger.Info("Own configuration is " + token.Service.Configuration);
	/// }
	/// 
	/// //... or use helper method
	/// foreach ( IServiceToken&lt ;IConfigurationService&gt ; token in tool.Host.GetServices&lt ;IConfigurationService&gt ;( hostGuid ) )
	/// 	Configuration = token.Service.Configuration;
	/// 
	/// Logger is no longer provided via host directly but as result of specialized factory. 
	/// The factory is base for future logging scopes (e.g. logging as a device tool).
	/// </summary>
	public interface IHost
	{
		/// <summary>
		/// Gets global unique identifier of host.
		/// The unique identifier must be passed on service creation as one argument.
		/// </summary>
		Guid InstanceGuid { get; }

		/// <summary>
		/// Create logger to given specification.
		/// </summary>
		/// <returns>A logger Instance</returns>
		Task<ILogger> CreateLoggerAsync();

		/// <summary>
		/// Gets host or tool source of services relating to specified type of service.
		/// </summary>
		/// <typeparam name="TService">Type of service.</typeparam>
		/// <returns>Collection of services.</returns>
		Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>();

		/// <summary>
		/// Gets some or all host or tool sources of services relating to specified type of service
		/// and specified source.
		/// </summary>
		/// <typeparam name="TService">Type of service.</typeparam>
		/// <param name="sourceInstanceGuid">Source GUID.</param>
		/// <returns>Collection of services.</returns>
		Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>(Guid sourceInstanceGuid);

		/// <summary>
		/// Get instance guid of all tool instances currently loaded in the host.
		/// </summary>
		/// <returns>the instance guids of all currently loaded tools.</returns>
		/// <remarks>this method requires the IToolManagementService to be loaded. Otherwise it will return a default list.</remarks>
		Task<IEnumerable<Guid>> GetListOfToolInstancesAsync();

		/// <summary>
		/// Gets the list of all tool instances with the given tool guid
		/// </summary>
		/// <param name="toolGuid"></param>
		/// <returns></returns>
		Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid);
	}
}
