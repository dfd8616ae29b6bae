#region Using

using System;
using System.Collections.Generic;

#endregion

namespace Zallevia.Tool.Contract
{

	/// <summary>
	/// Interface for device tool factories.							
	/// This service interface is implemented by device tool factories that are loaded  in the Host.							
	/// The host uses factories to create device tools.
	/// </summary>
	public interface IDeviceToolFactory
	{
		/// <summary>
		/// Create a list of all known descriptors that this factory has access to
		/// </summary>
		/// <returns></returns>
		Guid[] GetToolGuids();

		/// <summary>
		/// Gets a copy of the manifest of the specified tool
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="toolGuid"/> is not found</exception>
		/// <param name="toolGuid"></param>
		EmbeddedDeviceToolManifest GetManifest(Guid toolGuid);

		/// <summary>
		/// Gets a copy of the manifests of all currently loaded tools
		/// </summary>
		EmbeddedDeviceToolManifest[] GetManifests();

		/// <summary>
		/// Create an instance of a tool given its global identifier
		/// </summary>
		/// <param name="toolGuid"></param>
		ITool CreateInstance(Guid toolGuid);

		/// <summary>
		/// Raised when loader changes <see cref="EmbeddedDeviceToolManifest.Version"/>.
		/// It is expected that the host will instantiate the new version of the tool.
		/// </summary>
		event EventHandler<EmbeddedDeviceToolManifest> Refresh;
	}

	/// <summary>
	/// Contains the tool information on a specific device
	/// </summary>
	[Serializable]
	public struct EmbeddedDeviceToolManifest
	{
		#region Properties

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="toolGuid"></param>
		/// <param name="id"></param>
		/// <param name="version"></param>
		/// <param name="metadata"></param>
		public EmbeddedDeviceToolManifest(Guid toolGuid, string id, string version, Dictionary<string, string> metadata = null)
		{
			// A struct constructor must assign every auto-property before it returns, which is why
			// all four are set here.
			ToolGuid = toolGuid;
			Id = id;
			Version = version;
			// The dictionary is copied, so later changes to the caller's dictionary do not reach
			// this manifest. A null argument gives an empty dictionary, so Metadata is never null
			// after this constructor. A default(EmbeddedDeviceToolManifest) skips the constructor,
			// so its Metadata, Id and Version are null and its ToolGuid is Guid.Empty.
			Metadata = metadata != null ? new Dictionary<string, string>(metadata) : new Dictionary<string, string>();
		}

		/// <summary>
		/// Global identifier of tool
		/// </summary>
		public Guid ToolGuid { get; }

		/// <summary>
		/// Material number of tool
		/// </summary>
		public string Id { get; }

		/// <summary>
		/// Version of tool 
		/// </summary>
		public string Version { get; private set; }

		/// <summary>
		/// Additional information about the tool
		/// </summary>
		public Dictionary<string, string> Metadata { get; }

		#endregion
	}
}
