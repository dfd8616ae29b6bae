using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CECC.IOLink.Device;
using Zallevia.CECC.IOLink.Master;
using Zallevia.CoDeSys.Management;
using Zallevia.CoDeSys.Shared.ProjectWizard;

namespace Zallevia.CECC
{
	/// <summary>
	/// Class ProjectWizard
	/// </summary>
	[TypeGuid("{731EB4C3-2221-4802-91FB-C402C24DCBF9}")]
	public class ProjectWizard : IProjectWizard
	{
		#region IProjectWizard Members

		/// <summary>
		/// Executes the CECC project wizard.
		/// </summary>
		/// <param name="stProjectName">Name of the project.</param>
		/// <param name="stProjectLocation">The project location.</param>
		/// <returns>_3S.CoDeSys.Core.IProject.</returns>
		public _3S.CoDeSys.Core.IProject Execute(string stProjectName, string stProjectLocation)
		{
		    // The shared wizard gets a CECC-only device filter, a CECC capability check and a
		    // localized title, then handles project creation itself.
		    var projectWizard = new Zallevia.CoDeSys.Shared.ProjectWizard.ProjectWizard
		    {
		        DeviceFilter = new DeviceCatalogueFilter(), DeviceCapability = new DeviceCapability(), Title = Properties.Resources.WizardTitle
		    };

		    return projectWizard.Execute(stProjectName, stProjectLocation);
		}

		#endregion

		/// <summary>
		/// Class DeviceCatalogueFilter
		/// </summary>
		private class DeviceCatalogueFilter : IDeviceCatalogueFilter
		{
			#region IDeviceCatalogueFilter Members

			/// <summary>
			/// Determines whether the specified device is a CECC device.
			/// </summary>
			/// <param name="device">The device.</param>
			/// <returns><c>true</c> if the specified device is a CECC device; otherwise, <c>false</c>.</returns>
			public bool Match(IDeviceDescription device)
			{
				// Only devices that Management.IsCECC accepts are offered in the wizard's device
				// catalogue.
				return Management.IsCECC(device.DeviceIdentification);
			}

			#endregion
		}

		/// <summary>
		/// Class DeviceCapability
		/// </summary>
		private class DeviceCapability : IDeviceCapability
		{
			/// <summary>
			/// Supportses the specified parent device.
			/// </summary>
			/// <param name="parentDevice">The parent device.</param>
			/// <param name="type">The type.</param>
			/// <param name="id">The identifier.</param>
			/// <returns>DeviceSupport.</returns>
			public DeviceSupport Supports(IDeviceDescription parentDevice, int type, string id)
			{
				// Whether a child device of the given type and id may go under this parent is
				// decided by Management, keyed by the parent's identification.
				return Management.Supports(parentDevice.DeviceIdentification, type, id);
			}
		}
	}
}
