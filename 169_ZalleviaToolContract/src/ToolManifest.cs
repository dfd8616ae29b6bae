using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Plugin.Contract.Metadata;
using JetBrains.Annotations;

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// The base class of all tool manifests.
	/// </summary>
	/// <remarks>
	/// This class should not be implemented directly. There are specific base classes for device tools 
	/// and function tools.  These classes provide the necessary customization for their respective type of
	/// tool and should be used as the base class of a tool.
	/// </remarks>
	[PublicAPI]
	[SpecificPluginManifest]
	public abstract class ToolManifest : PluginManifest
	{
		#region Properties

		/// <summary>
		/// The global unique identifier of the tool.
		/// </summary>
		public virtual Guid ToolGuid { get; protected set; } = Guid.Empty;

		/// <summary>
		/// Dictionary containing additional information about the tool
		/// </summary>
		public Dictionary<string, string> Metadata { get; } = new Dictionary<string, string>();

		#endregion
	}
}
