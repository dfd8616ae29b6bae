using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.UI.PageLinks
{
	/// <summary>
	///     Represents a PluginPageLink which is associated with a certain device.
	/// </summary>
	internal class DevicePageLink : PluginPageLink
	{
		#region Constructors and Destructors

		/// <summary>
		///     Initializes a new instance of the <see cref="DevicePageLink" /> class.
		/// </summary>
		/// <param name="page">
		///     The page.
		/// </param>
		/// <param name="device">
		///     The associated device.
		/// </param>
		public DevicePageLink(IPluginPage page, IApDevice device)
			: base(page)
		{
			// Null is rejected at construction, so Device is always set for links created through
			// this constructor.
			Device = device ?? throw new ArgumentNullException(nameof(device));
		}

		#endregion

		#region Properties

		/// <summary>
		/// The device is fixed for the lifetime of the link.
		/// </summary>
		public IApDevice Device { get; }

		#endregion
	}
}
