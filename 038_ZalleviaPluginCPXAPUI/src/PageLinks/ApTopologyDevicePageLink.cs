/*
 * Pairs a plugin page link with one topology device, so the link carries that device next to the
 * page handed to the base class. The device is required and cannot be replaced after construction.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.Plugin.CPX_AP.UI.PageLinks
{
	/// <summary>
	///     Represents a PluginPageLink with a reference to a device.
	/// </summary>
	internal class ApTopologyDevicePageLink : PluginPageLink
	{
		#region Constructors and Destructors

		public ApTopologyDevicePageLink(IPluginPage page, ApTopologyDevice device)
			: base(page)
		{
			// A null device is rejected here, so Device is never null afterwards.
			Device = device ?? throw new ArgumentNullException(nameof(device));
		}

		#endregion

		#region Properties

		public ApTopologyDevice Device { get; }

		#endregion
	}
}
